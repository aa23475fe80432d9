namespace Quanevio.Tag
{
    using Http;

    /// <summary>
    /// The tags service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class TagsService
    {
        private readonly HttpClient client;

        public TagsService(HttpClient client)
        {
            this.client = client;
        }
    }
}
