namespace Quanevio.Tag
{
    /// <summary>
    /// A tag, with its id and its name.
    /// </summary>
    public class TagDto
    {
        public string Id { get; set; }
        public string Tag { get; set; }
    }
}
