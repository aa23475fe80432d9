namespace Quanevio.CustomField
{
    using Http;

    /// <summary>
    /// The custom fields service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class CustomFieldsService
    {
        private readonly HttpClient client;

        public CustomFieldsService(HttpClient client)
        {
            this.client = client;
        }
    }
}
