namespace Quanevio.Point
{
    using Http;

    /// <summary>
    /// The points service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class PointsService
    {
        private readonly HttpClient client;

        public PointsService(HttpClient client)
        {
            this.client = client;
        }
    }
}
