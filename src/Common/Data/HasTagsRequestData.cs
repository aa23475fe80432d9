namespace Quanevio.Common.Data
{
    /// <summary>
    /// A request body that sets the tags of a resource.
    /// </summary>
    public interface HasTagsRequestData
    {
    }
}
