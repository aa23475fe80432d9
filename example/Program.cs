// Uses the Quanevio client against a server: dotnet run --project example -- SERVER_URL PUBLIC_KEY PRIVATE_KEY
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Quanevio;
using Quanevio.User;
using Quanevio.Webhook;

// The arguments are read by position: server URL, public key, then private key. With fewer than
// three arguments, this throws IndexOutOfRangeException.
var quanevio = new QuanevioClient(new ClientConfiguration { ServerBaseUrl = args[0], PublicKey = args[1], PrivateKey = args[2] });

var users = quanevio.Users;
var user = users.CreateUser(new UserRequestData
{
    Uuid = "player-1",
    Details = new UserDetailsDto { Email = "player1@example.com", DisplayName = "Player One" },
    TagIds = new List<string> { "beta", "early" }
});
// Null means the create call failed. Against the in-memory server, that happens when the keys
// differ from the ones it was started with. Returning here skips every call that needs user.Id.
if (user == null)
{
    Console.Error.WriteLine("The server refused the call: check its URL and the keys.");
    return 1;
}
// Only IsMember is set on this body, so the server changes only that field. The uuid, details and
// tags from the create call stand.
users.UpdateUser(user.Id, new UserRequestData { IsMember = true });
Print("User", users.GetUser(user.Id));

var webhooks = quanevio.Webhooks;
var rewards = webhooks.CreateWebhook(new WebhookRequestData
{
    Name = "Rewards",
    EndpointUrl = "https://hooks.example/rewards",
    Events = new List<string> { "reward.awarded" },
    Active = true
});
webhooks.CreateWebhook(new WebhookRequestData { Name = "Levels", EndpointUrl = "https://hooks.example/levels" });
var page = webhooks.GetWebhooks(new WebhookGetListOptions { PageSize = 1 });
// Each request asks for one webhook after the last one seen, and the loop stops on an empty page.
// On a server that holds just these two webhooks, the pages are [Rewards], [Levels] and then [],
// which takes three calls.
while (page.Count > 0)
{
    Print("Webhooks page", page);
    page = webhooks.GetWebhooks(new WebhookGetListOptions { PageSize = 1, PageAfter = page[page.Count - 1].Id });
}
Print("Changed webhook", webhooks.UpdateWebhook(rewards.Id, new WebhookRequestData { Active = false }));
Console.WriteLine("API version: " + quanevio.GetApiVersion);
return 0;

static void Print(string title, object value)
{
    // Ignoring null values leaves unset properties out of the printed JSON.
    Console.WriteLine(title + ": " + JsonConvert.SerializeObject(
            value, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
}
