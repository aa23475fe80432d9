// A stand-in for the Quanevio API server, which can't be reached from here: a small in-memory server
// that the example, the tests and a new user run the client against. It serves only the routes that the
// users and webhooks services call, under /v1, and accepts only the key pair that it is started with:
//   dotnet run --project stubs/QuanevioServer -- http://127.0.0.1:5080 PUBLIC_KEY PRIVATE_KEY
using System.Text;
using System.Text.Json.Nodes;

var app = WebApplication.Create(new[] { "--urls", args[0] });
var accepted = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(args[1] + ":" + args[2]));
var users = new List<JsonObject>();
var webhooks = new List<JsonObject>();

app.Use(async (context, next) =>
{
    if (context.Request.Headers.Authorization == accepted)
    {
        await next();
    }
    else
    {
        context.Response.StatusCode = StatusCodes.Status401Unauthorized;
    }
});

app.MapPost("/v1/users", (JsonObject user) => Create(users, user, false));
app.MapGet("/v1/users/{id}", (string id) =>
{
    lock (users)
    {
        var index = IndexOf(users, id);
        return index < 0 ? Results.NotFound() : Results.Ok(users[index]);
    }
});
app.MapPut("/v1/users/{id}", (string id, JsonObject changes) => Update(users, id, changes, false));

app.MapPost("/v1/webhooks", (JsonObject webhook) => Create(webhooks, webhook, true));
app.MapPut("/v1/webhooks/{id}", (string id, JsonObject changes) => Update(webhooks, id, changes, true));
// Lists in creation order: after the webhook that pageAfter names, or the nearest ones before the webhook
// that pageBefore names, at most pageSize of them.
app.MapGet("/v1/webhooks", (int? pageSize, string? pageAfter, string? pageBefore) =>
{
    lock (webhooks)
    {
        var after = pageAfter == null ? -1 : IndexOf(webhooks, pageAfter);
        var before = pageBefore == null ? webhooks.Count : IndexOf(webhooks, pageBefore);
        if ((pageAfter != null && after < 0) || before < 0)
        {
            return Results.NotFound();
        }
        var size = Math.Min(pageSize ?? webhooks.Count, Math.Max(0, before - after - 1));
        return Results.Ok(webhooks.GetRange(pageBefore == null ? after + 1 : before - size, size));
    }
});

app.Run();

static int IndexOf(List<JsonObject> items, string id)
{
    return items.FindIndex(item => (string?) item["id"] == id);
}

static JsonObject Create(List<JsonObject> items, JsonObject item, bool stampsUpdates)
{
    var now = DateTime.UtcNow.ToString("o");
    item["id"] = Guid.NewGuid().ToString("N");
    item["createdOn"] = now;
    if (stampsUpdates)
    {
        item["updatedOn"] = now;
    }
    lock (items)
    {
        items.Add(item);
    }
    return item;
}

// Changes only the fields present in the body; a field sent as null becomes null.
static IResult Update(List<JsonObject> items, string id, JsonObject changes, bool stampsUpdates)
{
    lock (items)
    {
        var index = IndexOf(items, id);
        if (index < 0)
        {
            return Results.NotFound();
        }
        foreach (var (name, value) in changes)
        {
            items[index][name] = value?.DeepClone();
        }
        if (stampsUpdates)
        {
            items[index]["updatedOn"] = DateTime.UtcNow.ToString("o");
        }
        return Results.Ok(items[index]);
    }
}
