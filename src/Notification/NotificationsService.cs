namespace Quanevio.Notification
{
    using Http;

    /// <summary>
    /// The notifications service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class NotificationsService
    {
        private readonly HttpClient client;

        public NotificationsService(HttpClient client)
        {
            this.client = client;
        }
    }
}
