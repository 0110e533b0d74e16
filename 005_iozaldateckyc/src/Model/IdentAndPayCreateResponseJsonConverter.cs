/*
 * Converts IdentAndPayCreateResponse to and from JSON. Read scans one object for webFormId and
 * webFormUrl, throws when either is missing or null, and passes both to the constructor. Write
 * wraps WriteProperties, which emits both fields whenever the URL is not null.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model {
     
    /// <summary>
    /// A Json converter for type <see cref="IdentAndPayCreateResponse" />
    /// </summary>
    public class IdentAndPayCreateResponseJsonConverter : JsonConverter<IdentAndPayCreateResponse>
    {
        /// <summary>
        /// Deserializes json to <see cref="IdentAndPayCreateResponse" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IdentAndPayCreateResponse Read(
            ref Utf8JsonReader utf8JsonReader, 
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used below to find the matching end token and to pick
            // out only this object's own property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Held as a nullable Guid so that a JSON null can be stored and then reported as
            // ArgumentNullException, instead of failing inside GetGuid.
            Option<Guid?> webFormId = default;
            Option<string> webFormUrl = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "webFormId":
                            // GetGuid needs a JSON string in a Guid format. A number throws
                            // InvalidOperationException and a malformed string throws
                            // FormatException. If a name repeats, the last value wins.
                            webFormId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "webFormUrl":
                            webFormUrl = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!webFormId.IsSet)
                throw new ArgumentException("Property is required for class IdentAndPayCreateResponse.", nameof(webFormId));

            if (!webFormUrl.IsSet)
                throw new ArgumentException("Property is required for class IdentAndPayCreateResponse.", nameof(webFormUrl));

            // After this check the Guid? holds a value, so the double unwrap in the return cannot
            // fail.
            if (webFormId.IsSet && webFormId.Value == null)
                throw new ArgumentNullException(nameof(webFormId), "Property is not nullable for class IdentAndPayCreateResponse.");

            if (webFormUrl.IsSet && webFormUrl.Value == null)
                throw new ArgumentNullException(nameof(webFormUrl), "Property is not nullable for class IdentAndPayCreateResponse.");

            // Any non-null URL string is accepted here; this converter does not call the URL
            // pattern check in the model's Validate.
            return new IdentAndPayCreateResponse(webFormId.Value.Value, webFormUrl.Value);
        }

        /// <summary>
        /// Serializes a <see cref="IdentAndPayCreateResponse" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identAndPayCreateResponse"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer, 
            IdentAndPayCreateResponse identAndPayCreateResponse, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the members; the braces come from this method.
            WriteProperties(writer, identAndPayCreateResponse, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="IdentAndPayCreateResponse" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identAndPayCreateResponse"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer, 
            IdentAndPayCreateResponse identAndPayCreateResponse, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // WebFormId is a non-nullable Guid, so only the URL needs a null check.
            if (identAndPayCreateResponse.WebFormUrl == null)
                throw new ArgumentNullException(nameof(identAndPayCreateResponse.WebFormUrl), "Property is required for class IdentAndPayCreateResponse.");

            // Utf8JsonWriter writes a Guid as a string in its hyphenated 36-character "D" form.
            writer.WriteString("webFormId", identAndPayCreateResponse.WebFormId);

            writer.WriteString("webFormUrl", identAndPayCreateResponse.WebFormUrl);
        }
    }
}
