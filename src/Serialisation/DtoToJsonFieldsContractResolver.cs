/*
 * Customises Json.NET property contracts so that outgoing JSON uses names with a lowercased first
 * letter. Objects that track their assigned fields have only those fields written.
 */
using System;
using System.Reflection;
using Quanevio;
using Quanevio.Common.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Quanevio.Serialisation
{
    public class DtoToJsonFieldsContractResolver : DefaultContractResolver
    {
        /// <summary>
        /// Shared instance used by JsonSerialiser. DefaultContractResolver caches contracts per
        /// type, so reusing one instance avoids rebuilding them.
        /// </summary>
        public static readonly DtoToJsonFieldsContractResolver Instance = new DtoToJsonFieldsContractResolver();

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);

            property.PropertyName = StringUtils.FirstLetterToLower(property.PropertyName);

            // Modify the default shouldSerialize predicate to include custom predicate
            property.ShouldSerialize = instance =>
            {
                // Example: on a WebhookRequestData with only Name assigned, "name" is written and
                // "secret" is not. An object that is not HasInitialisedData writes every property.
                // A "type" property on a HasTypeAttribute object is always written.
                return (instance is HasTypeAttribute && property.PropertyName.Equals("type"))
                    || (!(instance is HasInitialisedData) || ((HasInitialisedData) instance).InitialisedFields.Contains(property.PropertyName));
            };

            return property;
        }
    }
}
