/*
 * Configuration reads the lazy url, so the first test that asks for it starts the server and every
 * later one reuses it. Start asks the OS for a free port, runs the server's entry point in this
 * process, then polls the port until it accepts connections.
 */
namespace Quanevio.Tests
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Starts the stand-in server of stubs/QuanevioServer once, in this process, on a free loopback port. The
    /// tests that call it share one collection, so that they run one after another.
    /// </summary>
    internal static class StandIn
    {
        internal const string Collection = "stand-in server";

        private const string PublicKey = "test-public-key";

        private const string PrivateKey = "test-private-key";

        /// <summary>
        /// The default Lazy mode lets Start run at most once, even if several test classes ask at
        /// once. If Start throws, the exception is cached and thrown again on each later read.
        /// </summary>
        private static readonly Lazy<string> url = new Lazy<string>(Start);

        /// <summary>
        /// Passing another private key gives a client that the server refuses with 401.
        /// </summary>
        internal static ClientConfiguration Configuration(string privateKey = PrivateKey)
        {
            return new ClientConfiguration { ServerBaseUrl = url.Value, PublicKey = PublicKey, PrivateKey = privateKey };
        }

        private static string Start()
        {
            // Port 0 makes the OS pick a free port. The listener is stopped only so that the
            // server can bind to that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();

            var serverUrl = "http://127.0.0.1:" + port;
            // EntryPoint is the server program's main method, invoked with the same three
            // arguments as its command line.
            var main = Assembly.Load("QuanevioServer").EntryPoint;
            // The server's Run call blocks until shutdown, so it runs on a pool thread and does
            // not hold up the tests.
            Task.Run(() => main.Invoke(null, new object[] { new[] { serverUrl, PublicKey, PrivateKey } }));
            // 100 tries 100 ms apart give the server about ten seconds to start listening.
            for (var tries = 0; tries < 100; tries++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return serverUrl;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("The stand-in server did not start at " + serverUrl);
        }
    }
}
