namespace Quanevio.Language
{
    using Http;

    /// <summary>
    /// The languages service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class LanguagesService
    {
        private readonly HttpClient client;

        public LanguagesService(HttpClient client)
        {
            this.client = client;
        }
    }
}
