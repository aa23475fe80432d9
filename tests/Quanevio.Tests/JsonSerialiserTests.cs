/*
 * Tests JsonSerialiser without a server. Request bodies are written and compared as parsed JSON,
 * and responses are built by hand with Response, which QuanevioJsonConverterTests also uses.
 */
namespace Quanevio.Tests
{
    using System.Collections.Generic;
    using System.Net;
    using Common.Model;
    using Newtonsoft.Json.Linq;
    using RestSharp;
    using Serialisation;
    using Tag;
    using User;
    using Webhook;
    using Xunit;

    public class JsonSerialiserTests
    {
        private readonly JsonSerialiser serialiser = new JsonSerialiser();

        internal static IRestResponse Response(HttpStatusCode status, string json)
        {
            // ResponseStatus is Completed, so only the status code separates a successful response
            // from an unsuccessful one.
            return new RestResponse { StatusCode = status, ResponseStatus = ResponseStatus.Completed, Content = json };
        }

        private void AssertWrites(string expected, object value)
        {
            var written = JObject.Parse(serialiser.Serialize(value));
            // Comparing parsed tokens makes key order and the single quotes of the expected text
            // irrelevant. On failure, the message shows what was written.
            Assert.True(JToken.DeepEquals(JObject.Parse(expected), written), written.ToString());
        }

        [Fact]
        public void SerialiseWritesOnlyTheFieldsThatWereSet()
        {
            // The expected JSON keeps Password as an explicit null because its setter ran. TagDtos
            // is written as tagIds holding only the tag ids, without the names, and fields never
            // set are absent.
            AssertWrites(
                    "{'uuid': 'player-1', 'password': null, 'tagIds': ['t1', 't2'], 'details': {'email': 'a@example.com'}}",
                    new UserRequestData
                    {
                        Uuid = "player-1",
                        Password = null,
                        TagDtos = new List<TagDto> { new TagDto { Id = "t1", Tag = "one" }, new TagDto { Id = "t2" } },
                        Details = new UserDetailsDto { Email = "a@example.com" }
                    });
            // Active = false is expected to be written even though false is the default, because
            // the setter ran.
            AssertWrites("{'name': 'Rewards', 'active': false}", new WebhookRequestData { Name = "Rewards", Active = false });
        }

        /// <summary>
        /// Type gets its value from an initialiser, not its setter, so InitialisedFields stays
        /// empty. The test expects "type" to be written anyway and Name, never set, to be left out.
        /// </summary>
        private class TypedData : HasTypeAttribute, HasInitialisedData
        {
            public string Type { get; set; } = "badge";

            public string Name { get; set; }

            public IList<string> InitialisedFields { get; } = new List<string>();
        }

        [Fact]
        public void SerialiseAlwaysWritesTheTypeOfAHasTypeAttributeObject()
        {
            AssertWrites("{'type': 'badge'}", new TypedData());
        }

        [Fact]
        public void DeserialiseReadsASuccessfulResponseAndGivesNullForAnUnsuccessfulOne()
        {
            const string json = "{'id': 'w1', 'name': 'Rewards', 'events': ['reward.awarded']}";

            var webhook = serialiser.Deserialize<WebhookDto>(Response(HttpStatusCode.OK, json));
            Assert.Equal("w1", webhook.Id);
            Assert.Equal("Rewards", webhook.Name);
            Assert.Equal(new[] { "reward.awarded" }, webhook.Events);

            // The same JSON under a 401 status is expected to give null rather than a partly read
            // object.
            Assert.Null(serialiser.Deserialize<WebhookDto>(Response(HttpStatusCode.Unauthorized, json)));
        }
    }
}
