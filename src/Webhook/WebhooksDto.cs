/*
 * Defines the webhook shapes shared by requests and responses. Each AbstractWebhook setter records
 * the property's JSON name in InitialisedFields, and the contract resolver checks that list so
 * only assigned properties are written. A property assigned null is still written, as null.
 * WebhookRequestData and WebhookDto both inherit this behaviour.
 */
namespace Quanevio.Webhook
{
    using System.Collections.Generic;
    using Common.Model;
    using Newtonsoft.Json;

    public abstract class AbstractWebhook : HasInitialisedData
    {
        private string name;
        private string description;
        private string endpointUrl;
        private string secret;
        private bool? active;
        private bool? sslVerification;
        private IList<string> events;
        private IList<string> siteIds;
        private string payloadVersion;

        public string Name
        {
            get { return name; }
            set
            {
                // The recorded string must equal the property name with its first letter lowered,
                // because the resolver compares against that form. A mismatched string keeps the
                // property out of the JSON.
                InitialisedFields.Add("name");
                name = value;
            }

        }
        public string Description
        {
            get { return description; }
            set
            {
                InitialisedFields.Add("description");
                description = value;
            }
        }

        public bool? Active
        {
            get { return active; }
            set
            {
                InitialisedFields.Add("active");
                active = value;
            }
        }
        public string EndpointUrl
        {
            get { return endpointUrl; }
            set
            {
                InitialisedFields.Add("endpointUrl");
                endpointUrl = value;
            }
        }
        public bool? SslVerification
        {
            get { return sslVerification; }
            set
            {
                InitialisedFields.Add("sslVerification");
                sslVerification = value;
            }
        }
        public string Secret
        {
            get { return secret; }
            set
            {
                InitialisedFields.Add("secret");
                secret = value;
            }
        }
        public IList<string> Events
        {
            get { return events; }
            set
            {
                InitialisedFields.Add("events");
                events = value;
            }
        }
        public IList<string> SiteIds
        {
            get { return siteIds; }
            set
            {
                InitialisedFields.Add("siteIds");
                siteIds = value;
            }
        }
        public string PayloadVersion
        {
            get { return payloadVersion; }
            set
            {
                InitialisedFields.Add("payloadVersion");
                payloadVersion = value;
            }
        }

        /// <summary>
        /// Not written to JSON itself. It gains one entry per assignment, so setting a property
        /// twice lists it twice, which Contains tolerates.
        /// </summary>
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        protected AbstractWebhook() { }
    }

    /// <summary>
    /// Plain delivery data with no field tracking. It is not HasInitialisedData, so the resolver
    /// writes all its properties, nulls included.
    /// </summary>
    public class DeliverySummaryDto
    {
        public DeliverySummaryDto()
        {
        }

        public string Status { get; set; }
        public int? HttpStatusCode { get; set; }
        public string HttpStatusReason { get; set; }
        public string HttpClientError { get; set; }
        public string CompletedOn { get; set; }
    }

    /// <summary>
    /// Its Id, timestamps and LastDelivery are auto-properties that record nothing. When a
    /// WebhookDto is serialised, the resolver therefore skips them, and only the tracked
    /// AbstractWebhook fields that were assigned appear.
    /// </summary>
    public class WebhookDto : AbstractWebhook, AggregateDto
    {
        public WebhookDto()
        {
        }

        public string Id { get; set; }
        public string CreatedOn { get; set; }
        public string UpdatedOn { get; set; }
        public DeliverySummaryDto LastDelivery { get; set; }
    }
}
