namespace Quanevio.Common.Model
{
    /// <summary>
    /// An object whose "type" field is always serialised, whether it was set or not.
    /// </summary>
    public interface HasTypeAttribute
    {
    }
}
