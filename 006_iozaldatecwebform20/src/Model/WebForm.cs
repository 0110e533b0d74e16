/*
 * Models a web form with an id, a url, creation and expiry times, a status, a type and a nested
 * payload, and converts it to and from JSON with a custom System.Text.Json converter. Read walks
 * the top-level properties. It reads id and url directly as strings, passes the dates and the
 * payload to JsonSerializer with the caller's options, and turns the status and type strings into
 * values through their ValueConverter classes. Every property is required. Missing ones raise
 * ArgumentException, and null ones raise ArgumentNullException. Write reverses each mapping: the
 * dates and payload go back through JsonSerializer, and status and type go through ToJsonValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A web form
    /// </summary>
    [JsonConverter(typeof(WebFormJsonConverter))]
    public class WebForm : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WebForm" /> class.
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="url">url</param>
        /// <param name="createdAt">createdAt</param>
        /// <param name="expiresAt">expiresAt</param>
        /// <param name="status">status</param>
        /// <param name="type">type</param>
        /// <param name="payload">payload</param>
        [JsonConstructor]
        public WebForm(string id, string url, DateTime createdAt, DateTime expiresAt, WebFormStatus status, WebFormType type, Payload payload)
        {
            // Values are stored without checks. A null id, url or payload surfaces only when
            // WriteProperties runs.
            Id = id;
            Url = url;
            CreatedAt = createdAt;
            ExpiresAt = expiresAt;
            Status = status;
            Type = type;
            Payload = payload;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [JsonPropertyName("url")]
        public string Url { get; set; }

        /// <summary>
        /// Gets or Sets CreatedAt
        /// </summary>
        [JsonPropertyName("createdAt")]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Gets or Sets ExpiresAt
        /// </summary>
        [JsonPropertyName("expiresAt")]
        public DateTime ExpiresAt { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public WebFormStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonPropertyName("type")]
        public WebFormType Type { get; set; }

        /// <summary>
        /// Gets or Sets Payload
        /// </summary>
        [JsonPropertyName("payload")]
        public Payload Payload { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WebForm {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Url: ").Append(Url).Append("\n");
            // The DateTime values, Status and Type are appended through their own ToString, so
            // this text follows the current culture and need not match the JSON form written by
            // the converter.
            sb.Append("  CreatedAt: ").Append(CreatedAt).Append("\n");
            sb.Append("  ExpiresAt: ").Append(ExpiresAt).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Payload: ").Append(Payload).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results, so IValidatableObject validation reports nothing for any
            // instance.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WebForm" />
    /// </summary>
    public class WebFormJsonConverter : JsonConverter<WebForm>
    {
        /// <summary>
        /// Deserializes json to <see cref="WebForm" />
        /// </summary>
        public override WebForm Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The value-typed properties use nullable Options. That way a set Option can still be
            // tested for a null Value in the same way as the string and payload Options.
            Option<string?> id = default;
            Option<string?> url = default;
            Option<DateTime?> createdAt = default;
            Option<DateTime?> expiresAt = default;
            Option<WebFormStatus?> status = default;
            Option<WebFormType?> type = default;
            Option<Payload?> payload = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the opening token are handled, so names inside
                // payload or inside any unknown nested value are not matched here.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // For id and url, a JSON null makes GetString return null. The Option
                            // becomes set with a null value, and the not-nullable check below then
                            // raises ArgumentNullException.
                            id = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "url":
                            url = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "createdAt":
                            // A JSON null date is skipped and leaves createdAt unset, so it is
                            // reported by the required check as an ArgumentException. Deserialize
                            // uses the caller's options, so any DateTime converter registered
                            // there decides the accepted text format.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                createdAt = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "expiresAt":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                expiresAt = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "status":
                            // A JSON null status leaves the Option unset and is reported as
                            // missing. A non-string token makes GetString throw
                            // InvalidOperationException before any conversion. Any other string
                            // goes to FromStringOrDefault, whose result is stored as is.
                            string? statusRawValue = utf8JsonReader.GetString();
                            if (statusRawValue != null)
                                status = new Option<WebFormStatus?>(WebFormStatusValueConverter.FromStringOrDefault(statusRawValue));
                            break;
                        case "type":
                            string? typeRawValue = utf8JsonReader.GetString();
                            if (typeRawValue != null)
                                type = new Option<WebFormType?>(WebFormTypeValueConverter.FromStringOrDefault(typeRawValue));
                            break;
                        // Deserialize consumes the whole payload object and leaves the reader on
                        // its closing brace, so the loop's next Read continues with the following
                        // property.
                        case "payload":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                payload = new Option<Payload?>(JsonSerializer.Deserialize<Payload>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // All seven presence checks run before the null checks. An object with "id":null and
            // no url therefore fails first on the missing url.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class WebForm.", nameof(id));

            if (!url.IsSet)
                throw new ArgumentException("Property is required for class WebForm.", nameof(url));

            if (!createdAt.IsSet)
                throw new ArgumentException("Property is required for class WebForm.", nameof(createdAt));

            if (!expiresAt.IsSet)
                throw new ArgumentException("Property is required for class WebForm.", nameof(expiresAt));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class WebForm.", nameof(status));

            if (!type.IsSet)
                throw new ArgumentException("Property is required for class WebForm.", nameof(type));

            if (!payload.IsSet)
                throw new ArgumentException("Property is required for class WebForm.", nameof(payload));

            // These checks catch Options that are set but hold null, such as an id or url read
            // from a JSON null.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class WebForm.");

            if (url.IsSet && url.Value == null)
                throw new ArgumentNullException(nameof(url), "Property is not nullable for class WebForm.");

            if (createdAt.IsSet && createdAt.Value == null)
                throw new ArgumentNullException(nameof(createdAt), "Property is not nullable for class WebForm.");

            if (expiresAt.IsSet && expiresAt.Value == null)
                throw new ArgumentNullException(nameof(expiresAt), "Property is not nullable for class WebForm.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class WebForm.");

            if (type.IsSet && type.Value == null)
                throw new ArgumentNullException(nameof(type), "Property is not nullable for class WebForm.");

            if (payload.IsSet && payload.Value == null)
                throw new ArgumentNullException(nameof(payload), "Property is not nullable for class WebForm.");

            // The first .Value takes the nullable from the Option. The second unwraps DateTime?,
            // WebFormStatus? or WebFormType? to the plain value that the constructor needs, which
            // the checks above have ensured is present.
            return new WebForm(id.Value!, url.Value!, createdAt.Value!.Value, expiresAt.Value!.Value, status.Value!.Value, type.Value!.Value, payload.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="WebForm" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, WebForm webForm, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, webForm, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WebForm" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, WebForm webForm, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the reference-typed properties are checked. CreatedAt, ExpiresAt, Status and
            // Type are value types and always have a value to write.
            if (webForm.Id == null)
                throw new ArgumentNullException(nameof(webForm.Id), "Property is required for class WebForm.");

            if (webForm.Url == null)
                throw new ArgumentNullException(nameof(webForm.Url), "Property is required for class WebForm.");

            if (webForm.Payload == null)
                throw new ArgumentNullException(nameof(webForm.Payload), "Property is required for class WebForm.");

            writer.WriteString("id", webForm.Id);
            writer.WriteString("url", webForm.Url);
            // Dates go through JsonSerializer with the same options as Read, so the written format
            // matches the one Read accepts under those options.
            writer.WritePropertyName("createdAt");
            JsonSerializer.Serialize(writer, webForm.CreatedAt, jsonSerializerOptions);
            writer.WritePropertyName("expiresAt");
            JsonSerializer.Serialize(writer, webForm.ExpiresAt, jsonSerializerOptions);
            // Status and Type are written as the strings returned by their ValueConverter's
            // ToJsonValue, the counterpart of the FromStringOrDefault calls in Read.
            writer.WriteString("status", WebFormStatusValueConverter.ToJsonValue(webForm.Status));
            writer.WriteString("type", WebFormTypeValueConverter.ToJsonValue(webForm.Type));
            writer.WritePropertyName("payload");
            JsonSerializer.Serialize(writer, webForm.Payload, jsonSerializerOptions);
        }
    }
}
