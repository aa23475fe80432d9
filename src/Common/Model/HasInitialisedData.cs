namespace Quanevio.Common.Model
{
    using System.Collections.Generic;

    /// <summary>
    /// An object that records the camel-case JSON names of the fields whose setters ran, so that only
    /// those fields are serialised.
    /// </summary>
    public interface HasInitialisedData
    {
        IList<string> InitialisedFields { get; }
    }
}
