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
            // Unknown text throws JsonException, as in the non-nullable converter; JSON null
            // is read as null.
            var rawValue = reader.GetString();
            if (rawValue == null)
                return null;
            DeleteConsentResult? result = DeleteConsentResultValueConverter.FromStringOrDefault(rawValue);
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
            if (deleteConsentResult.HasValue)
                writer.WriteStringValue(DeleteConsentResultValueConverter.ToJsonValue(deleteConsentResult.Value));
            else
                writer.WriteNullValue();
        }
    }
}
