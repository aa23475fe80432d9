namespace Quanevio.Kpi
{
    using Http;

    /// <summary>
    /// The KPIs service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class KpisService
    {
        private readonly HttpClient client;

        public KpisService(HttpClient client)
        {
            this.client = client;
        }
    }
}
