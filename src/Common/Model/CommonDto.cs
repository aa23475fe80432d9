namespace Quanevio.Common.Model
{
    /// <summary>
    /// An image stored by Quanevio.
    /// </summary>
    public class ImageDto
    {
        public string Url { get; set; }
    }

    /// <summary>
    /// The value of one custom field of a resource.
    /// </summary>
    public class CustomFieldValueDto
    {
        public string Id { get; set; }
        public object Value { get; set; }
    }
}
