namespace Quanevio.Analytics
{
    using Http;

    /// <summary>
    /// The analytics service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class AnalyticsService
    {
        private readonly HttpClient client;

        public AnalyticsService(HttpClient client)
        {
            this.client = client;
        }
    }
}
