/*
 * Represents a payment recipient as an IBAN string plus a name, and converts it to and from a JSON
 * object with "iban" and "name" keys. Read collects the two top-level string values, then throws
 * if either key was missing or held null. WriteProperties applies the same non-null rule before it
 * emits both strings. Neither the constructor nor Validate checks the content, so text in any
 * format passes through unchanged.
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
    /// The recipient account
    /// </summary>
    [JsonConverter(typeof(RecipientJsonConverter))]
    public class Recipient : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Recipient" /> class.
        /// </summary>
        /// <param name="iban">iban</param>
        /// <param name="name">name</param>
        [JsonConstructor]
        public Recipient(string iban, string name)
        {
            // Values are stored as given, with no check of IBAN format or length.
            Iban = iban;
            Name = name;
        }

        /// <summary>
        /// Gets or Sets Iban
        /// </summary>
        [JsonPropertyName("iban")]
        public string Iban { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Recipient {\n");
            // The full IBAN and name are printed as they are stored.
            sb.Append("  Iban: ").Append(Iban).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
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
            // Always yields an empty sequence, so no validation errors are reported.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="Recipient" />
    /// </summary>
    public class RecipientJsonConverter : JsonConverter<Recipient>
    {
        /// <summary>
        /// Deserializes json to <see cref="Recipient" />
        /// </summary>
        public override Recipient Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Only property names one level below it are treated as
            // Recipient fields.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> iban = default;
            Option<string?> name = default;

            while (utf8JsonReader.Read())
            {
                // The depth match stops a nested object's closing brace from ending the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // In {"name":"A","meta":{"iban":"X"}} the inner iban sits at depth 2 against a
                // start of 0 and is ignored. iban therefore stays unset, and Read throws.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "iban":
                            // GetString returns null for a JSON null, which sets the option to a
                            // null value and leads to ArgumentNullException below. A number or
                            // boolean token makes GetString throw InvalidOperationException.
                            iban = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "name":
                            // A repeated key overwrites the earlier value, so the last "name" in
                            // the object wins.
                            name = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing keys are checked before null values, and iban before name. An object lacking
            // both keys therefore reports iban.
            if (!iban.IsSet)
                throw new ArgumentException("Property is required for class Recipient.", nameof(iban));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class Recipient.", nameof(name));

            // This is reached for "iban": null, because that case sets the option to a null value.
            if (iban.IsSet && iban.Value == null)
                throw new ArgumentNullException(nameof(iban), "Property is not nullable for class Recipient.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class Recipient.");

            return new Recipient(iban.Value!, name.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="Recipient" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, Recipient recipient, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, recipient, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Recipient" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, Recipient recipient, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both null checks run before any property is written.
            if (recipient.Iban == null)
                throw new ArgumentNullException(nameof(recipient.Iban), "Property is required for class Recipient.");

            if (recipient.Name == null)
                throw new ArgumentNullException(nameof(recipient.Name), "Property is required for class Recipient.");

            writer.WriteString("iban", recipient.Iban);
            // Output order is fixed: iban, then name.
            writer.WriteString("name", recipient.Name);
        }
    }
}
