namespace Quanevio.Common.Option
{
    /// <summary>
    /// The options of a call. Each public property that is not null is sent as a query parameter under
    /// its camel-case name.
    /// </summary>
    public abstract class ServiceOptions
    {
    }
}
