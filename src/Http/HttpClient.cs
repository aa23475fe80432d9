namespace Quanevio.Http
{
    using Common.Data;
    using Common.Option;

    /// <summary>
    /// Makes the calls of every service of a <see cref="QuanevioClient" /> against the Quanevio API. Each call
    /// reads the response into <typeparamref name="T" />, or gives <c>null</c> when the call was unsuccessful.
    /// </summary>
    public interface HttpClient
    {
        T Get<T>(string path, ServiceOptions options = null);

        T Post<T>(string path, RequestData body);

        T Put<T>(string path, RequestData body);

        string GetApiVersion();
    }
}
