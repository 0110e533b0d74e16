/*
 * Models the callback payload that reports a web form's id and status, and pairs it with a
 * System.Text.Json converter that reads and writes it as a two-property object. Reading walks the
 * reader's tokens and collects each known property into an Option, so a property that never
 * appeared can be told apart from one that appeared as null. Missing or null properties are then
 * rejected before the constructor runs. Writing emits the object and delegates to WriteProperties,
 * which refuses a null id; IValidatableObject.Validate is separate from both paths and only checks
 * the id length.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{ 
    /// <summary>
    /// WebFormCompletedCallback
    /// </summary>
    public class WebFormCompletedCallback: IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WebFormCompletedCallback" /> class.
        /// </summary>
        /// <param name="webFormId">The web form&#x27;s id..</param>
        /// <param name="status">status.</param>
        [JsonConstructor]
        public WebFormCompletedCallback(string webFormId, WebFormStatus status)
        {
            // Values are stored as given with no checks, so a null id or an id of the wrong length
            // is only reported later by Validate or by the converter's WriteProperties.
            WebFormId = webFormId;
            Status = status;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public WebFormStatus Status { get; set; }

        /// <summary>
        /// The web form&#x27;s id.
        /// </summary>
        /// <value>The web form&#x27;s id.</value>
        [JsonPropertyName("webFormId")]
        public string WebFormId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WebFormCompletedCallback {\n");
            sb.Append("  WebFormId: ").Append(WebFormId).Append("\n");
            // Appending the enum writes its member name, which need not match the JSON text
            // produced by WebFormStatusValueConverter.ToJsonValue.
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // WebFormId (string) maxLength
            if (WebFormId != null && WebFormId.Length > 36)
            {
                // Together with the next check, this rejects any non-null id whose length is not
                // exactly 36: 35 characters fails only the lower bound and 37 only the upper,
                // while a null id passes both.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for WebFormId, length must be less than 36.", new [] { "WebFormId" });
            }

            // WebFormId (string) minLength
            if (WebFormId != null && WebFormId.Length < 36)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for WebFormId, length must be greater than 36.", new [] { "WebFormId" });
            }

            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type WebFormCompletedCallback
    /// </summary>
    public class WebFormCompletedCallbackJsonConverter : JsonConverter<WebFormCompletedCallback>
    {
        /// <summary>
        /// Deserializes json to <see cref="WebFormCompletedCallback"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override WebFormCompletedCallback Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: this object's own property names sit one level deeper,
            // and its matching end token comes back to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start passes this check, but an array holds no property names one level
            // down, so reading one always ends in the missing-property exception below.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> webFormId = default;
            Option<WebFormStatus?> status = default;

            while (utf8JsonReader.Read())
            {
                // Stops only at the end token that closes the starting object, because end tokens
                // of nested objects have a greater depth and do not stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct members are read, so the tokens inside nested values, including
                // those of unknown properties, fail this depth test and are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token so that GetString reads the
                    // value rather than the name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "webFormId":
                            // A JSON null here still marks the Option as set, holding null, and
                            // the null check after the loop rejects it.
                            webFormId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "status":
                            string? statusRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves status unset, so it fails as missing rather than
                            // as null, while an unrecognised string becomes a set Option holding
                            // null from FromStringOrDefault and fails the null check.
                            if (statusRawValue != null)
                                status = new Option<WebFormStatus?>(WebFormStatusValueConverter.FromStringOrDefault(statusRawValue));
                            break;
                        default:
                            break;
                    }
                }
            }

            // The missing checks run first, so an absent property raises ArgumentException and not
            // ArgumentNullException.
            if (!webFormId.IsSet)
                throw new ArgumentException("Property is required for class WebFormCompletedCallback.", nameof(webFormId));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class WebFormCompletedCallback.", nameof(status));

            if (webFormId.IsSet && webFormId.Value == null)
                throw new ArgumentNullException(nameof(webFormId), "Property is not nullable for class WebFormCompletedCallback.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class WebFormCompletedCallback.");

            // status.Value is a nullable enum, and the second Value unwraps it, which is only
            // possible because of the null check just above.
            return new WebFormCompletedCallback(webFormId.Value!, status.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="WebFormCompletedCallback"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="webFormCompletedCallback"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WebFormCompletedCallback webFormCompletedCallback, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties can throw after WriteStartObject has already been emitted.
            WriteProperties(writer, webFormCompletedCallback, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WebFormCompletedCallback"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="webFormCompletedCallback"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="NotImplementedException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, WebFormCompletedCallback webFormCompletedCallback, JsonSerializerOptions jsonSerializerOptions)
        {
            // The id is checked before anything is written, so a null id never leaves a partial
            // webFormId entry.
            if (webFormCompletedCallback.WebFormId == null)
                throw new ArgumentNullException(nameof(webFormCompletedCallback.WebFormId), "Property is required for class WebFormCompletedCallback.");

            writer.WriteString("webFormId", webFormCompletedCallback.WebFormId);

            // Status is a non-nullable enum, so it is always written, and its text comes from the
            // status converter rather than from the enum's member name.
            var statusRawValue = WebFormStatusValueConverter.ToJsonValue(webFormCompletedCallback.Status);
            writer.WriteString("status", statusRawValue);
        }
    }
}
