namespace Quanevio.Serialisation
{
    using RestSharp.Deserializers;
    using RestSharp.Serializers;

    /// <summary>
    /// Writes request bodies and reads responses as JSON.
    /// </summary>
    public interface IJsonSerialiser : ISerializer, IDeserializer
    {
    }
}
