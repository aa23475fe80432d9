namespace Quanevio.User
{
    using Http;
    using Util;

    /// <summary>
    /// The users service, around the HTTP client that the <see cref="QuanevioClient" /> shares. Each call
    /// gives <c>null</c> when the user is unknown or the server refuses the call.
    /// </summary>
    public class UsersService
    {
        private readonly HttpClient client;

        public UsersService(HttpClient client)
        {
            this.client = client;
        }

        public UserDto GetUser(string userId)
        {
            Preconditions.CheckNotEmpty(userId, "userId");
            return client.Get<UserDto>("users/" + userId);
        }

        public UserDto CreateUser(UserRequestData user)
        {
            Preconditions.CheckNotNull(user, "user");
            return client.Post<UserDto>("users", user);
        }

        public UserDto UpdateUser(string userId, UserRequestData user)
        {
            Preconditions.CheckNotEmpty(userId, "userId");
            Preconditions.CheckNotNull(user, "user");
            return client.Put<UserDto>("users/" + userId, user);
        }
    }
}
