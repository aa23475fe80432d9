namespace Quanevio.User
{
    using Http;

    /// <summary>
    /// The users service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class UsersService
    {
        private readonly HttpClient client;

        public UsersService(HttpClient client)
        {
            this.client = client;
        }
    }
}
