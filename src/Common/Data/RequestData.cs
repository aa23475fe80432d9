namespace Quanevio.Common.Data
{
    /// <summary>
    /// The body of a request that creates or updates a resource.
    /// </summary>
    public interface RequestData
    {
    }
}
