using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json Converter for type <see cref="DeleteConsentResult" />
    /// </summary>
    public class DeleteConsentResultJsonConverter : JsonConverter<DeleteConsentResult>
    {
        /// <summary>
        /// Returns a DeleteConsentResult from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override DeleteConsentResult Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString gives null for a JSON null token and throws InvalidOperationException for
            // non-string tokens.
            var rawValue = reader.GetString();
            DeleteConsentResult? result = rawValue == null
                ? null
                : DeleteConsentResultValueConverter.FromStringOrDefault(rawValue);
            // A JSON null and unrecognised text both end as JsonException. No default member is
            // substituted.
            return result ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the DeleteConsentResult to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="deleteConsentResult"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, DeleteConsentResult deleteConsentResult, JsonSerializerOptions options)
        {
            writer.WriteStringValue(DeleteConsentResultValueConverter.ToJsonValue(deleteConsentResult));
        }
    }
}
