namespace Quanevio.Tests
{
    using System;
    using Xunit;

    public class ClientTests
    {
        [Theory]
        [InlineData(null, "private")]
        [InlineData("", "private")]
        [InlineData("public", "  ")]
        public void RefusesAnEmptyOrBlankKeyByEitherConstructor(string publicKey, string privateKey)
        {
            Assert.Throws<ArgumentException>(() => new QuanevioClient(publicKey, privateKey));
            Assert.Throws<ArgumentException>(() => new QuanevioClient(
                    new ClientConfiguration { PublicKey = publicKey, PrivateKey = privateKey }));
        }
    }
}
