namespace Quanevio.Common.Model
{
    /// <summary>
    /// A resource that tags are associated with.
    /// </summary>
    public interface HasTags
    {
    }
}
