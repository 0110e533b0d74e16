/*
 * Converts DeleteConsent to and from a JSON object with two required string properties, local and
 * remote, each holding a DeleteConsentResult in its text form. Read scans the direct properties of
 * one object and maps each text through DeleteConsentResultValueConverter. It then checks presence
 * and known values before constructing the result. Write opens an object and lets WriteProperties
 * emit both values through ToJsonValue.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json Converter for type <see cref="DeleteConsent" />
    /// </summary>
    public class DeleteConsentJsonConverter : JsonConverter<DeleteConsent>
    {
        /// <summary>
        /// Returns a DeleteConsent from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override DeleteConsent Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used both to find its matching end and to pick out
            // direct child property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // An unset Option records that a property has not been seen; a set Option holding null
            // records that its text matched no known result.
            Option<DeleteConsentResult?> local = default;
            Option<DeleteConsentResult?> remote = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names more than one level below the start belong to nested values and
                // are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "local":
                            // GetString returns null for a JSON null token and throws
                            // InvalidOperationException for non-string tokens such as numbers.
                            // Traces: "local": null leaves local unset and later throws
                            // ArgumentException; "local": "UNKNOWN" makes FromStringOrDefault
                            // return null, so local is set but empty and later throws
                            // ArgumentNullException; "local": "NOT_EXIST" yields
                            // DeleteConsentResult.NOTEXIST.
                            string localRawValue = utf8JsonReader.GetString()!;
                            if (localRawValue != null)
                                local = new Option<DeleteConsentResult?>(DeleteConsentResultValueConverter.FromStringOrDefault(localRawValue));
                            break;
                        case "remote":
                            string remoteRawValue = utf8JsonReader.GetString()!;
                            if (remoteRawValue != null)
                                remote = new Option<DeleteConsentResult?>(DeleteConsentResultValueConverter.FromStringOrDefault(remoteRawValue));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence checks come first, so a missing property or one given as JSON null is
            // reported as required.
            if (!local.IsSet)
                throw new ArgumentException("Property is required for class DeleteConsent.", nameof(local));
            if (!remote.IsSet)
                throw new ArgumentException("Property is required for class DeleteConsent.", nameof(remote));

            // A set Option with no value means the text matched no DeleteConsentResult member.
            if (local.IsSet && local.Value == null)
                throw new ArgumentNullException(nameof(local), "Property is not nullable for class DeleteConsent.");
            if (remote.IsSet && remote.Value == null)
                throw new ArgumentNullException(nameof(remote), "Property is not nullable for class DeleteConsent.");

            // Both Options hold values at this point, so the nullable results are unwrapped into
            // the non-nullable constructor parameters.
            return new DeleteConsent(local.Value!.Value, remote.Value!.Value);
        }

        /// <summary>
        /// Writes the DeleteConsent to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="deleteConsent"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, DeleteConsent deleteConsent, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, deleteConsent, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the DeleteConsent properties to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="deleteConsent"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public void WriteProperties(Utf8JsonWriter writer, DeleteConsent deleteConsent, JsonSerializerOptions jsonSerializerOptions)
        {
            // ToJsonValue turns each enum member back into its wire text, such as NOTSUPPORTED
            // into NOT_SUPPORTED. A number outside the four members throws
            // NotImplementedException, and local has already been written by the time remote is
            // converted.
            var localRawValue = DeleteConsentResultValueConverter.ToJsonValue(deleteConsent.Local);
            writer.WriteString("local", localRawValue);
            var remoteRawValue = DeleteConsentResultValueConverter.ToJsonValue(deleteConsent.Remote);
            writer.WriteString("remote", remoteRawValue);
        }
    }
}
