namespace Quanevio.Webhook
{
    using System.Collections.Generic;
    using Http;
    using Util;

    /// <summary>
    /// The webhooks service, around the HTTP client that the <see cref="QuanevioClient" /> shares. Each call
    /// gives <c>null</c> when the webhook is unknown or the server refuses the call.
    /// </summary>
    public class WebhooksService
    {
        private readonly HttpClient client;

        public WebhooksService(HttpClient client)
        {
            this.client = client;
        }

        public IList<WebhookDto> GetWebhooks(WebhookGetListOptions options)
        {
            return client.Get<IList<WebhookDto>>("webhooks", options);
        }

        public WebhookDto CreateWebhook(WebhookRequestData webhook)
        {
            Preconditions.CheckNotNull(webhook, "webhook");
            return client.Post<WebhookDto>("webhooks", webhook);
        }

        public WebhookDto UpdateWebhook(string webhookId, WebhookRequestData webhook)
        {
            Preconditions.CheckNotEmpty(webhookId, "webhookId");
            Preconditions.CheckNotNull(webhook, "webhook");
            return client.Put<WebhookDto>("webhooks/" + webhookId, webhook);
        }
    }
}
