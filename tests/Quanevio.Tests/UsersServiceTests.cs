/*
 * Runs UsersService against the in-memory server. The server keeps users for the whole process, so
 * each test reads back only the user it created itself.
 */
namespace Quanevio.Tests
{
    using System.Collections.Generic;
    using Tag;
    using User;
    using Xunit;

    [Collection(StandIn.Collection)]
    public class UsersServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own client, but all of
        /// them share the one server.
        /// </summary>
        private readonly UsersService users = new QuanevioClient(StandIn.Configuration()).Users;

        [Fact]
        public void UpdatesOneFieldOfACreatedUserAndTheOthersStand()
        {
            var created = users.CreateUser(new UserRequestData
            {
                Uuid = "player-1",
                Details = new UserDetailsDto { Email = "player1@example.com", DisplayName = "Player One" },
                TagDtos = new List<TagDto> { new TagDto { Id = "t1", Tag = "beta" } }
            });
            // Only IsMember is sent, so the assertions below check that the other fields and
            // createdOn survive the update.
            users.UpdateUser(created.Id, new UserRequestData { IsMember = true });

            var user = users.GetUser(created.Id);
            Assert.Equal(created.CreatedOn, user.CreatedOn);
            Assert.Equal("player-1", user.Uuid);
            Assert.Equal("Player One", user.Details.DisplayName);
            // The tags were sent as TagDtos and are read back as just their ids.
            Assert.Equal(new[] { "t1" }, user.TagIds);
            Assert.True(user.IsMember);
        }

        [Fact]
        public void GivesNullForAnUnknownUserAndForAClientWithTheWrongKeys()
        {
            Assert.Null(users.GetUser("unknown"));
            // A wrong private key gets a 401 from the server, which the client turns into null.
            Assert.Null(new QuanevioClient(StandIn.Configuration("wrong-key")).Users.CreateUser(
                    new UserRequestData { Uuid = "player-2" }));
        }
    }
}
