/*
 * Webhook request body. Its fields and their tracking come from AbstractWebhook.
 */
namespace Quanevio.Webhook
{
    using Common.Data;


    public class WebhookRequestData : AbstractWebhook, RequestData
    {

    }
}
