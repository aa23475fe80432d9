/*
 * Runs WebhooksService against the in-memory server, which keeps webhooks in creation order across
 * all tests. The tests therefore anchor their pages on ids they created and never count the whole
 * list.
 */
namespace Quanevio.Tests
{
    using System.Linq;
    using Webhook;
    using Xunit;

    [Collection(StandIn.Collection)]
    public class WebhooksServiceTests
    {
        private readonly WebhooksService webhooks = new QuanevioClient(StandIn.Configuration()).Webhooks;

        [Fact]
        public void PagesAfterAndBeforeAWebhook()
        {
            // The collection runs its tests one after another, so a, b and c are the newest
            // webhooks, in that order.
            var ids = new[] { "a", "b", "c" }
                    .Select(name => webhooks.CreateWebhook(new WebhookRequestData { Name = name }).Id)
                    .ToList();

            // With a at index i and nothing created after c, the size is min(2, Count − i − 1) =
            // 2, so the server returns the two webhooks after a: b and c.
            Assert.Equal(new[] { "b", "c" }, webhooks.GetWebhooks(
                    new WebhookGetListOptions { PageSize = 2, PageAfter = ids[0] }).Select(w => w.Name));
            // With c at index j, the size is min(1, j − (−1) − 1) = 1, and the range starts at j −
            // 1, which gives b.
            Assert.Equal(new[] { "b" }, webhooks.GetWebhooks(
                    new WebhookGetListOptions { PageSize = 1, PageBefore = ids[2] }).Select(w => w.Name));
        }

        [Fact]
        public void UpdateKeepsTheFieldsThatItDoesNotSend()
        {
            var created = webhooks.CreateWebhook(new WebhookRequestData
            {
                Name = "Rewards",
                Description = "Rewards awarded",
                EndpointUrl = "https://hooks.example/rewards",
                Active = true
            });

            // Description is sent as an explicit null, so the server sets it to null. Name and
            // EndpointUrl are not sent, so they keep their values.
            var updated = webhooks.UpdateWebhook(created.Id, new WebhookRequestData { Active = false, Description = null });
            Assert.Equal("Rewards", updated.Name);
            Assert.Equal("https://hooks.example/rewards", updated.EndpointUrl);
            Assert.False(updated.Active);
            Assert.Null(updated.Description);
        }
    }
}
