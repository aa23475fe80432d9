namespace Quanevio.Behaviour
{
    using Http;

    /// <summary>
    /// The behaviours service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class BehavioursService
    {
        private readonly HttpClient client;

        public BehavioursService(HttpClient client)
        {
            this.client = client;
        }
    }
}
