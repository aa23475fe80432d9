namespace Quanevio.DataStore
{
    using Http;

    /// <summary>
    /// The data stores service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class DataStoresService
    {
        private readonly HttpClient client;

        public DataStoresService(HttpClient client)
        {
            this.client = client;
        }
    }
}
