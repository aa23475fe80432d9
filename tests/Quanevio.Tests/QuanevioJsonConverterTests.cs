/*
 * Checks that QuanevioJsonConverter picks the concrete class for an abstract property from a field
 * of the JSON object. ChildType attributes map each string value to a class, and a Child attribute
 * renames the field that is read. The cases cover a single value, a list whose elements differ, a
 * renamed field, and a missing or unmapped value.
 */
namespace Quanevio.Tests
{
    using System.Collections.Generic;
    using System.Net;
    using Exceptions;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Serialisation;
    using Xunit;

    public class QuanevioJsonConverterTests
    {
        /// <summary>
        /// This class has no Child attribute, so the test expects the field "type" to be read.
        /// </summary>
        [ChildType(StringValue = "badge", DtoType = typeof(Badge))]
        [ChildType(StringValue = "trophy", DtoType = typeof(Trophy))]
        public abstract class Prize
        {
        }

        public class Badge : Prize
        {
            public string Colour { get; set; }
        }

        public class Trophy : Prize
        {
        }

        /// <summary>
        /// AttributeName "kind" makes the converter read "kind" instead of "type" for this class.
        /// </summary>
        [Child(AttributeName = "kind")]
        [ChildType(StringValue = "gold", DtoType = typeof(GoldMedal))]
        public abstract class Medal
        {
        }

        public class GoldMedal : Medal
        {
        }

        public class Holder
        {
            [JsonConverter(typeof(QuanevioJsonConverter))]
            public Prize Prize { get; set; }

            [JsonConverter(typeof(QuanevioJsonConverter))]
            public IList<Prize> Prizes { get; set; }

            [JsonConverter(typeof(QuanevioJsonConverter))]
            public Medal Medal { get; set; }
        }

        /// <summary>
        /// The converter is reached through a normal 200 response read by JsonSerialiser, not
        /// called directly.
        /// </summary>
        private static Holder Read(string json)
        {
            return new JsonSerialiser().Deserialize<Holder>(JsonSerialiserTests.Response(HttpStatusCode.OK, json));
        }

        [Fact]
        public void ReadsTheSubtypeThatTheTypeFieldNames()
        {
            var holder = Read("{'prize': {'type': 'badge', 'colour': 'red'}, 'prizes': [{'type': 'trophy'}, {'type': 'badge'}], "
                    + "'medal': {'kind': 'gold'}}");

            Assert.Equal("red", Assert.IsType<Badge>(holder.Prize).Colour);
            // Each element of the list is expected to get its class from its own "type" value.
            Assert.Collection(holder.Prizes, p => Assert.IsType<Trophy>(p), p => Assert.IsType<Badge>(p));
            Assert.IsType<GoldMedal>(holder.Medal);
        }

        [Theory]
        [InlineData("{'colour': 'red'}")]
        [InlineData("{'type': 'cup'}")]
        public void ThrowsHoldingTheJsonWhenTheTypeIsMissingOrUnknown(string prize)
        {
            // A missing "type" and the unmapped value "cup" are both expected to throw, with Json
            // holding just the prize object that failed.
            var exception = Assert.Throws<JsonProcessingException>(() => Read("{'prize': " + prize + "}"));
            Assert.True(JToken.DeepEquals(JObject.Parse(prize), JObject.Parse(exception.Json)));
        }
    }
}
