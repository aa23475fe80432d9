/*
 * Reads polymorphic JSON. For an object, it finds the discriminator field named by the target
 * type's ChildAttribute, or "type" when there is none, and deserialises into the DtoType of the
 * ChildType whose StringValue matches. Arrays become a List of the target's first generic
 * argument, and each element goes through the same logic. Null gives null, other tokens fall back
 * to the serializer, and writing is disabled.
 */
using System.Collections;
using Quanevio;
using Quanevio.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quanevio.Serialisation
{
    public class QuanevioJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(ChildType);
        }

        public override Object ReadJson(JsonReader reader, Type objectType, Object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            if (reader.TokenType == JsonToken.StartArray)
            {
                // objectType must be generic: for List<Base>, the elements are read as Base. For
                // an empty array the first Read lands on EndArray, so the result is an empty list.
                var arrayType = objectType.GenericTypeArguments[0];
                var list = (IList) Activator.CreateInstance(typeof (List<>).MakeGenericType(arrayType));
                if (reader.Read()) 
                {
                    while (reader.TokenType != JsonToken.EndArray)
                    {
                        var itemObject = ReadJson(reader, arrayType, null, serializer);
                        list.Add(itemObject);
                        // Reading an element leaves the reader on that element's last token, so
                        // this Read moves to the next element or to EndArray.
                        reader.Read();
                    }
                }
                return list;
            }

            if (reader.TokenType == JsonToken.StartObject)
            {
                var jo = JObject.Load(reader);
                return ConvertToObject(jo, objectType, serializer);
            }

            return serializer.Deserialize(reader, objectType);
        }

        private Object ConvertToObject(JObject jo, Type genericType, JsonSerializer serializer)
        {
            try
            {
                var attrs = genericType.GetCustomAttributes(false);

                Type parsedClass = null;

                // Example: a base marked with ChildAttribute AttributeName "kind" and ChildType
                // StringValue "badge" maps {"kind":"badge"} to that ChildType's DtoType. A missing
                // or empty "kind" throws, and so does a value that no ChildType matches.
                var typeName = attrs.OfType<ChildAttribute>().FirstOrDefault()?.AttributeName ?? "type";

                var typeIdStrValue = jo[typeName]?.ToString();

                if (string.IsNullOrEmpty(typeIdStrValue))
                {
	                throw CreateJsonException($"Missing required '{typeName}' field", jo.ToString());
                }

                parsedClass = attrs.OfType<ChildType>().FirstOrDefault(x => x.StringValue == typeIdStrValue)?.DtoType;

                if (parsedClass == null)
                {
                    var message = $"Could not find child class for base Class [{genericType.FullName}] and StringValue [{typeIdStrValue}]. Is [{genericType.FullName}] missing a [ChildType] annotation?";
                    throw CreateJsonException(message, jo.ToString());
                }

                return jo.ToObject(parsedClass, serializer);
            }
			catch (JsonProcessingException)
			{
				// Rethrown as is, so the specific messages above are not wrapped again by the
				// general catch.
				throw;
			}
			catch (Exception ex)
            {
	            // Any other failure, for example from ToObject, is wrapped with the offending JSON
	            // attached.
	            throw CreateJsonException("Error parsing JSON", jo.ToString(), ex);
            }
        }

        private JsonProcessingException CreateJsonException(string message, string json, Exception inner = null)
        {
            return new JsonProcessingException(message, json, inner);
        }

        /// <summary>
        /// With CanWrite false, Json.NET writes these values itself and never calls WriteJson.
        /// </summary>
        public override bool CanWrite => false;

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException("This converter only reads JSON");
        }
    }
}
