/*
 * Checks two client-wide rules: both constructors reject a null, empty or blank key, and a logging
 * strategy from the configuration gets a debug line for each call. The logging test makes a real
 * call, so the class joins the server's shared collection.
 */
namespace Quanevio.Tests
{
    using System;
    using global::Common.Logging;
    using global::Common.Logging.Simple;
    using Xunit;

    [Collection(StandIn.Collection)]
    public class ClientTests
    {
        [Theory]
        [InlineData(null, "private")]
        [InlineData("", "private")]
        [InlineData("public", "  ")]
        public void RefusesAnEmptyOrBlankKeyByEitherConstructor(string publicKey, string privateKey)
        {
            // Each case breaks just one of the two keys, so each key is checked on its own, by
            // each constructor.
            Assert.Throws<ArgumentException>(() => new QuanevioClient(publicKey, privateKey));
            Assert.Throws<ArgumentException>(() => new QuanevioClient(
                    new ClientConfiguration { PublicKey = publicKey, PrivateKey = privateKey }));
        }

        [Fact]
        public void TheLoggingStrategyReceivesEachCallToTheApiVersion()
        {
            var capture = new CapturingLoggerFactoryAdapter();
            var config = StandIn.Configuration();
            config.LoggingStrategy = capture;
            var quanevio = new QuanevioClient(config);

            quanevio.Users.GetUser("unknown");

            // The server answers 404 for an unknown id, so the expected line ends in the status
            // number after the full URI with its version segment.
            Assert.Contains(capture.LoggerEvents, e => e.Level == LogLevel.Debug
                    && e.RenderedMessage == "GET " + config.ServerBaseUrl + "/" + quanevio.GetApiVersion + "/users/unknown 404");
        }
    }
}
