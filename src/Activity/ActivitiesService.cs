namespace Quanevio.Activity
{
    using Http;

    /// <summary>
    /// The activities service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class ActivitiesService
    {
        private readonly HttpClient client;

        public ActivitiesService(HttpClient client)
        {
            this.client = client;
        }
    }
}
