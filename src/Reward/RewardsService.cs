namespace Quanevio.Reward
{
    using Http;

    /// <summary>
    /// The rewards service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class RewardsService
    {
        private readonly HttpClient client;

        public RewardsService(HttpClient client)
        {
            this.client = client;
        }
    }
}
