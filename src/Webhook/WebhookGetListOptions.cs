/*
 * Holds a page size and the PageAfter and PageBefore values for listing webhooks.
 */
namespace Quanevio.Webhook
{
    using Common.Option;

    public class WebhookGetListOptions : ServiceOptions
    {
        public int? PageSize { get; set; }
        public string PageAfter { get; set; }
        public string PageBefore { get; set; }
    }
}
