namespace Quanevio.Site
{
    using Http;

    /// <summary>
    /// The sites service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class SitesService
    {
        private readonly HttpClient client;

        public SitesService(HttpClient client)
        {
            this.client = client;
        }
    }
}
