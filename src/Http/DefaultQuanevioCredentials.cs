namespace Quanevio.Http
{
    /// <summary>
    /// The public and private key that authenticate a client.
    /// </summary>
    public class DefaultQuanevioCredentials
    {
        public DefaultQuanevioCredentials(string publicKey, string privateKey)
        {
            PublicKey = publicKey;
            PrivateKey = privateKey;
        }

        public string PublicKey { get; }

        public string PrivateKey { get; }
    }
}
