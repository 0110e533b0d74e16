/*
 * Represents a sender account identified only by an IBAN string, and converts it to and from a
 * JSON object with one "iban" key. Read scans one object for a top-level "iban" and throws if the
 * key is absent or holds null. WriteProperties applies the same non-null rule before it writes the
 * string. The value's content is never checked.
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
    /// The sender account
    /// </summary>
    [JsonConverter(typeof(SenderJsonConverter))]
    public class Sender : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Sender" /> class.
        /// </summary>
        /// <param name="iban">iban</param>
        [JsonConstructor]
        public Sender(string iban)
        {
            // Stored as given, with no format or length check.
            Iban = iban;
        }

        /// <summary>
        /// Gets or Sets Iban
        /// </summary>
        [JsonPropertyName("iban")]
        public string Iban { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Sender {\n");
            sb.Append("  Iban: ").Append(Iban).Append("\n");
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
            // Yields nothing, so IValidatableObject validation always reports success.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="Sender" />
    /// </summary>
    public class SenderJsonConverter : JsonConverter<Sender>
    {
        /// <summary>
        /// Deserializes json to <see cref="Sender" />
        /// </summary>
        public override Sender Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. It is used both to find the matching close and to pick
            // out top-level names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> iban = default;

            while (utf8JsonReader.Read())
            {
                // The depth match ensures a nested object's end does not stop the scan early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A key nested inside another value, such as {"x":{"iban":"A"}}, is at depth 2
                // against a start of 0 and is ignored, so iban then counts as missing.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "iban":
                            // A JSON null sets the option to null and ends in
                            // ArgumentNullException. A non-string token makes GetString throw
                            // InvalidOperationException. If the key repeats, the last value wins.
                            iban = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Absent key: ArgumentException rather than JsonException.
            if (!iban.IsSet)
                throw new ArgumentException("Property is required for class Sender.", nameof(iban));

            if (iban.IsSet && iban.Value == null)
                throw new ArgumentNullException(nameof(iban), "Property is not nullable for class Sender.");

            // Both checks above guarantee a non-null string here.
            return new Sender(iban.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="Sender" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, Sender sender, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, sender, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Sender" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, Sender sender, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before anything is written, so a null Iban leaves no "iban" property in the
            // output.
            if (sender.Iban == null)
                throw new ArgumentNullException(nameof(sender.Iban), "Property is required for class Sender.");

            writer.WriteString("iban", sender.Iban);
        }
    }
}
