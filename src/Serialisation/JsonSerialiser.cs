/*
 * Bridges RestSharp to Json.NET. Serialize writes request bodies through
 * DtoToJsonFieldsContractResolver, so only tracked fields appear, under names with a lowercased
 * first letter. Deserialize reads response bodies with separate settings that skip that resolver
 * and ignore unknown members.
 */
namespace Quanevio.Serialisation
{
    using System.IO;
    using Newtonsoft.Json;
    using RestSharp.Deserializers;
    using RestSharp.Serializers;


    public class JsonSerialiser : IJsonSerialiser, ISerializer, IDeserializer
    {

        private readonly JsonSerializer serializer;

        private readonly JsonSerializerSettings deserialiserSettings;

        public JsonSerialiser()
        {
            ContentType = "application/json";
            // Nulls and defaults are kept, so a tracked field set to null or zero is still sent.
            // The resolver alone decides which fields appear.
            serializer = new JsonSerializer
            {
                Formatting = Formatting.Indented,
                NullValueHandling = NullValueHandling.Include,
                DefaultValueHandling = DefaultValueHandling.Include,
                ContractResolver = DtoToJsonFieldsContractResolver.Instance,
                TypeNameHandling = TypeNameHandling.None
            };

            deserialiserSettings = new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Include,
                DefaultValueHandling = DefaultValueHandling.Include,
                MissingMemberHandling = MissingMemberHandling.Ignore,
                TypeNameHandling = TypeNameHandling.None
            };
        }

        public string Serialize(object obj)
        {
            using (var stringWriter = new StringWriter())
            using (var jsonTextWriter = new JsonTextWriter(stringWriter))
            {
                jsonTextWriter.Formatting = Formatting.Indented;
                jsonTextWriter.QuoteChar = '"';

                serializer.Serialize(jsonTextWriter, obj);

                return stringWriter.ToString();
            }
        }

        public T Deserialize<T>(RestSharp.IRestResponse response)
        {
            // An unsuccessful response yields default(T), which is null for reference types,
            // instead of an exception. Callers must check for that result.
            return response.IsSuccessful
                ? JsonConvert.DeserializeObject<T>(response.Content, deserialiserSettings)
                : default(T);
        }

        public string DateFormat { get; set; }
        public string RootElement { get; set; }
        public string Namespace { get; set; }
        public string ContentType { get; set; }
    }
}
