/*
 * Wraps a single required IBAN string and converts it to and from a JSON object with one "iban"
 * property. Read scans the object's top-level properties into an Option, then requires that the
 * property was present and not null before building the instance. Write opens an object, and
 * WriteProperties adds the one field and refuses a null Iban. Apart from a wrong opening token,
 * failures surface as ArgumentException or ArgumentNullException rather than JsonException.
 */
using io.zaldatec.common.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model {
    /// <summary>
    /// AccountReference
    /// </summary>
    [JsonConverter(typeof(AccountReferenceJsonConverter))]
    public class AccountReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccountReference" /> class.
        /// </summary>
        /// <param name="iban">iban (required).</param>
        public AccountReference(string iban)
        {
            // No check here: a null iban is accepted at construction and only rejected when the
            // instance is written.
            Iban = iban;
        }

        /// <summary>
        /// Gets or sets the Iban
        /// </summary>
        [JsonPropertyName("iban")]
        public string Iban { get; set; }
    }

    /// <summary>
    /// A Json Converter for type <see cref="AccountReference" />
    /// </summary>
    public class AccountReferenceJsonConverter : JsonConverter<AccountReference> {
        /// <summary>
        ///  Deserializes json to <see cref="AccountReference" />
        /// </summary>
        public override AccountReference Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth; only property names exactly one level below it belong to
            // this object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> iban = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Advances to the value; values of unknown names, including nested objects,
                    // are walked by the loop and skipped by the depth check.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "iban":
                            // GetString returns null for a JSON null, which is kept as a set
                            // Option so the null check below can tell it apart from a missing
                            // property.
                            iban = new Option<string>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullness, so {} yields ArgumentException and
            // {"iban":null} yields ArgumentNullException.
            if (!iban.IsSet)
                throw new ArgumentException("Property is required for class AccountReference.", nameof(iban));

            if (iban.IsSet && iban.Value == null)
                throw new ArgumentNullException(nameof(iban), "Property is not nullable for class AccountReference.");

            return new AccountReference(iban.Value);
        }

        /// <summary>
        /// Writes <see cref="AccountReference" /> to json
        /// </summary>
        public override void Write(
            Utf8JsonWriter writer,
            AccountReference accountReference,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, accountReference, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes a complex object of <see cref="AccountReference" /> attribute properties to json.
        /// </summary>
        public void WriteProperties(
            Utf8JsonWriter writer,
            AccountReference accountReference,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked on every write because neither the constructor nor the setter rejects null.
            if (accountReference.Iban == null)
                throw new ArgumentNullException(nameof(accountReference.Iban), "Property is required for class AccountReference.");

            // Written as a plain JSON string, with no check on the format of the IBAN text.
            writer.WriteString("iban", accountReference.Iban);
        }
    }
}
