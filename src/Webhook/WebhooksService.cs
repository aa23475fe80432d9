namespace Quanevio.Webhook
{
    using Http;

    /// <summary>
    /// The webhooks service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class WebhooksService
    {
        private readonly HttpClient client;

        public WebhooksService(HttpClient client)
        {
            this.client = client;
        }
    }
}
