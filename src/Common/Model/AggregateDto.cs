namespace Quanevio.Common.Model
{
    /// <summary>
    /// A resource that the Quanevio service stores under its own id.
    /// </summary>
    public interface AggregateDto
    {
    }
}
