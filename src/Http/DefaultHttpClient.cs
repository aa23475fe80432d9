/*
 * Implements HttpClient over one RestSharp client. The constructor fixes the base URL with the API
 * version appended, basic authentication from the key pair, both timeouts and an Accept-Language
 * header, and can swap the Common.Logging adapter. Get turns the set properties of its options
 * into query parameters, and Post and Put serialise their body. All three then go through Execute,
 * which sends the request, logs one debug line with the method, full URI and status code, and
 * leaves it to the serialiser to read the response or give null.
 */
namespace Quanevio.Http
{
    using global::Common.Logging;
    using Common.Data;
    using Common.Option;
    using RestSharp;
    using RestSharp.Authenticators;
    using Serialisation;

    /// <summary>
    /// Sends every call through one RestSharp client, set up from the credentials and the
    /// <see cref="ClientConfiguration" />. Bodies are written, and responses read, by <see cref="JsonSerialiser" />.
    /// </summary>
    public class DefaultHttpClient : HttpClient
    {
        /// <summary>
        /// Appended to the server URL of every request and returned by GetApiVersion, so the logged
        /// URIs always carry it.
        /// </summary>
        private const string ApiVersion = "v1";

        private readonly RestClient restClient;

        private readonly IJsonSerialiser serialiser = new JsonSerialiser();

        private readonly ILog log;

        public DefaultHttpClient(DefaultQuanevioCredentials credentials, ClientConfiguration config)
        {
            // LogManager.Adapter is static, so a strategy given to one client changes the adapter
            // for every Common.Logging logger in the process. The logger is fetched only after
            // this, so that it comes from the new adapter.
            if (config.LoggingStrategy != null)
            {
                LogManager.Adapter = config.LoggingStrategy;
            }
            log = LogManager.GetLogger<DefaultHttpClient>();

            restClient = new RestClient(config.ServerBaseUrl + "/" + ApiVersion)
            {
                Timeout = config.TimeoutMillis,
                ReadWriteTimeout = config.ReadWriteTimeoutMillis,
                Authenticator = new HttpBasicAuthenticator(credentials.PublicKey, credentials.PrivateKey)
            };
            restClient.AddDefaultHeader("Accept-Language", config.Language);
        }

        public T Get<T>(string path, ServiceOptions options = null)
        {
            var request = new RestRequest(path, Method.GET);
            // For example, PageSize = 1 and PageAfter = "x" with PageBefore left null give the
            // query "pageSize=1&pageAfter=x". Values are sent as their ToString() text.
            if (options != null)
            {
                // Each property that is set becomes a query parameter; a null one is left out.
                foreach (var property in options.GetType().GetProperties())
                {
                    var value = property.GetValue(options);
                    if (value != null)
                    {
                        request.AddQueryParameter(StringUtils.FirstLetterToLower(property.Name), value.ToString());
                    }
                }
            }
            return Execute<T>(request);
        }

        public T Post<T>(string path, RequestData body)
        {
            return Execute<T>(WithBody(new RestRequest(path, Method.POST), body));
        }

        public T Put<T>(string path, RequestData body)
        {
            return Execute<T>(WithBody(new RestRequest(path, Method.PUT), body));
        }

        public string GetApiVersion()
        {
            return ApiVersion;
        }

        private IRestRequest WithBody(IRestRequest request, RequestData body)
        {
            // The JSON text is attached as the raw request body under the serialiser's content
            // type, not as a form field.
            return request.AddParameter(serialiser.ContentType, serialiser.Serialize(body), ParameterType.RequestBody);
        }

        private T Execute<T>(IRestRequest request)
        {
            var response = restClient.Execute(request);
            log.Debug($"{request.Method} {restClient.BuildUri(request)} {(int) response.StatusCode}");
            // No status check is made here: success or failure is decided by the serialiser, which
            // the tests expect to give null for an unsuccessful status.
            return serialiser.Deserialize<T>(response);
        }
    }
}
