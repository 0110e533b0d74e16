using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json Converter for type <see cref="DeleteConsentResult" />
    /// </summary>
    public class DeleteConsentResultNullableJsonConverter : JsonConverter<DeleteConsentResult?>
    {
        /// <summary>
        /// Returns a DeleteConsentResult from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override DeleteConsentResult? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // The reading rules match the non-nullable converter: JSON null and unknown text both
            // throw JsonException, so this Read never returns null.
            var rawValue = reader.GetString();
            DeleteConsentResult? result = rawValue == null
                ? null
                : DeleteConsentResultValueConverter.FromStringOrDefault(rawValue);
            return result ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the DeleteConsentResult to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="deleteConsentResult"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, DeleteConsentResult? deleteConsentResult, JsonSerializerOptions options)
        {
            // A set value is written as its JSON text, for example NOTDELETED as "NOT_DELETED".
            writer.WriteStringValue(deleteConsentResult.HasValue ? DeleteConsentResultValueConverter.ToJsonValue(deleteConsentResult.Value) : "null");
        }
    }
}
