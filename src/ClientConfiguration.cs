namespace Quanevio
{
    using global::Common.Logging;

    /// <summary>
    /// Configuration for Quanevio API clients.
    /// </summary>
    public class ClientConfiguration
    {
        /// <summary>
        /// Default <see cref="ClientConfiguration" />.
        /// </summary>
        public ClientConfiguration()
        {
            // Defaults apply only until the caller overrides them. The base URL has no trailing
            // slash.
            ServerBaseUrl = "https://api.gamification.example";
            Language = "en";
            // 60 * 1000 = 60000 ms, the limit for the whole connection.
            TimeoutMillis = 60 * 1000; // 60 seconds
            // 55 * 1000 = 55000 ms, the limit on idle time between packets. It is kept below
            // TimeoutMillis so that a stalled read fails before the overall timeout does.
            ReadWriteTimeoutMillis = 55 * 1000; // 55 seconds
        }

        /// <summary>
        /// Gets or sets the public key provided by Quanevio.
        /// </summary>
        /// <value>The public key provided by Quanevio.</value>
        public string PublicKey { get; set; }

        /// <summary>
        /// Gets or sets the private key provided by Quanevio.
        /// </summary>
        /// <value>The private key provided by Quanevio.</value>
        public string PrivateKey { get; set; }

        /// <summary>
        /// Gets or sets the API server base URL. The default value is the URL for Quanevio's
        /// production API environment.
        /// </summary>
        /// <value>The API server base URL.</value>
        public string ServerBaseUrl { get; set; }

        /// <summary>
        /// Gets or sets the SDK logging strategy.
        /// </summary>
        /// <value>The SDK logging strategy.</value>
        public ILoggerFactoryAdapter LoggingStrategy { get; set; }

        /// <summary>
        /// Gets or sets the language to be used for all SDK server calls. The default is <c>en</c> (English).
        /// </summary>
        /// <value>The language to be used for all SDK server calls, for example <c>es</c> (Spanish).</value>
        public string Language { get; set; }

        /// <summary>
        /// Gets or sets the connection timeout (in milliseconds). The default is 60 seconds.
        /// </summary>
        /// <value>The connection timeout in milliseconds.</value>
        public int TimeoutMillis { get; set; }

        /// <summary>
        /// Gets or sets the the socket timeout (in milliseconds), which is the timeout for waiting for data or,
        /// put differently, a maximum period inactivity between two consecutive data packets). The default is 55 seconds.
        /// </summary>
        /// <value>The socket timeout in milliseconds.</value>
        public int ReadWriteTimeoutMillis { get; set; }
    }
}
