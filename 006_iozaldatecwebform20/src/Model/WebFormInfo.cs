/*
 * Models a web form's id, url and status, together with a System.Text.Json converter for the
 * object form. The converter's Read scans only the top-level members of the object, records each
 * of the three known properties in an Option, and then requires all three to be present and
 * non-null before building the instance. Write opens the object and hands over to WriteProperties,
 * which rejects a null id or url before emitting anything and always writes the status. The length
 * rules in Validate hold only when a caller invokes validation; neither the constructor nor the
 * converter applies them.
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
    /// WebFormInfo
    /// </summary>
    public class WebFormInfo: IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WebFormInfo" /> class.
        /// </summary>
        /// <param name="id">The web form&#x27;s id.</param>
        /// <param name="url">The url of the web form..</param>
        /// <param name="status">status.</param>
        [JsonConstructor]
        public WebFormInfo(string id, string url, WebFormStatus status)
        {
            // All three values are assigned unchecked, so a null or over-long id or url is
            // accepted here and only surfaces through Validate or on serialization.
            Id = id;
            Url = url;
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
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// The url of the web form.
        /// </summary>
        /// <value>The url of the web form.</value>
        [JsonPropertyName("url")]
        public string Url { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WebFormInfo {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Url: ").Append(Url).Append("\n");
            // The enum is appended by its member name, not by the JSON string that the converter
            // writes.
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
            // Id (string) maxLength
            if (Id != null && Id.Length > 36)
            {
                // Paired with the next check, any non-null id must be exactly 36 characters long,
                // so lengths 35 and 37 each produce one result, and a null id is not reported.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Id, length must be less than 36.", new [] { "Id" });
            }

            // Id (string) minLength
            if (Id != null && Id.Length < 36)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Id, length must be greater than 36.", new [] { "Id" });
            }

            // Url (string) maxLength
            if (Url != null && Url.Length > 2048)
            {
                // A non-null url must be 1 to 2048 characters long inclusive: 2048 passes, 2049
                // fails this check, and an empty string fails the next one.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Url, length must be less than 2048.", new [] { "Url" });
            }

            // Url (string) minLength
            if (Url != null && Url.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Url, length must be greater than 1.", new [] { "Url" });
            }

            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type WebFormInfo
    /// </summary>
    public class WebFormInfoJsonConverter : JsonConverter<WebFormInfo>
    {
        /// <summary>
        /// Deserializes json to <see cref="WebFormInfo"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override WebFormInfo Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded so the loop can recognise both this object's own end token and its direct
            // members, which sit at this depth plus one.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is let through, but it contains no property names at the member
            // depth, so it reaches the required-property checks with nothing set and throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> id = default;
            Option<string> url = default;
            Option<WebFormStatus?> status = default;

            while (utf8JsonReader.Read())
            {
                // Nested objects close at deeper levels, so only the end token of the starting
                // object ends the scan.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names at any other depth belong to nested values and are skipped, which is also
                // how the contents of unknown properties are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value token; without it, GetString would return the property
                    // name again.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // JSON null becomes a set Option holding null, so it is reported as a
                            // null value rather than as a missing one.
                            id = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "url":
                            url = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "status":
                            // JSON null leaves status unset and so fails as missing; an
                            // unrecognised string is turned into null by FromStringOrDefault and
                            // fails the later null check.
                            string? statusRawValue = utf8JsonReader.GetString();
                            if (statusRawValue != null)
                                status = new Option<WebFormStatus?>(WebFormStatusValueConverter.FromStringOrDefault(statusRawValue));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all three properties before any null check, so an object
            // lacking "url" throws ArgumentException even if "id" is null.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class WebFormInfo.", nameof(id));

            if (!url.IsSet)
                throw new ArgumentException("Property is required for class WebFormInfo.", nameof(url));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class WebFormInfo.", nameof(status));

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class WebFormInfo.");

            if (url.IsSet && url.Value == null)
                throw new ArgumentNullException(nameof(url), "Property is not nullable for class WebFormInfo.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class WebFormInfo.");

            // The two Value steps read first the Option and then the nullable enum, which the
            // checks above ensure are both set.
            return new WebFormInfo(id.Value!, url.Value!, status.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="WebFormInfo"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="webFormInfo"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WebFormInfo webFormInfo, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // The start of the object is already written when WriteProperties throws for a null id
            // or url.
            WriteProperties(writer, webFormInfo, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WebFormInfo"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="webFormInfo"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="NotImplementedException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, WebFormInfo webFormInfo, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both required strings are checked before the first WriteString, so a failure never
            // leaves a half-written member list.
            if (webFormInfo.Id == null)
                throw new ArgumentNullException(nameof(webFormInfo.Id), "Property is required for class WebFormInfo.");

            if (webFormInfo.Url == null)
                throw new ArgumentNullException(nameof(webFormInfo.Url), "Property is required for class WebFormInfo.");

            writer.WriteString("id", webFormInfo.Id);
            writer.WriteString("url", webFormInfo.Url);

            // Status cannot be null, so it is always emitted, using the status converter's JSON
            // text.
            var statusRawValue = WebFormStatusValueConverter.ToJsonValue(webFormInfo.Status);
            writer.WriteString("status", statusRawValue);
        }
    }
}
