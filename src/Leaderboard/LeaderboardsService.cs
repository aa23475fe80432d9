namespace Quanevio.Leaderboard
{
    using Http;

    /// <summary>
    /// The leaderboards service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class LeaderboardsService
    {
        private readonly HttpClient client;

        public LeaderboardsService(HttpClient client)
        {
            this.client = client;
        }
    }
}
