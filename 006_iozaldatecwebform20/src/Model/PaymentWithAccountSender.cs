/*
 * Holds a sender identified by one 64-bit account number and converts it to and from a JSON object
 * with a single "accountId" field. The class attribute sends System.Text.Json to the converter
 * below. Its Read walks the tokens of one object, keeps only a top-level "accountId", and checks
 * that the key was present before it builds the instance. Write emits the object through
 * WriteProperties, which other code can also call to put the field inside an object it has already
 * opened.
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
    [JsonConverter(typeof(PaymentWithAccountSenderJsonConverter))]
    public class PaymentWithAccountSender : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentWithAccountSender" /> class.
        /// </summary>
        /// <param name="accountId">accountId</param>
        [JsonConstructor]
        public PaymentWithAccountSender(long accountId)
        {
            // No range check is made, so zero, negative and any other long values are stored as
            // given.
            AccountId = accountId;
        }

        /// <summary>
        /// Gets or Sets AccountId
        /// </summary>
        [JsonPropertyName("accountId")]
        public long AccountId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PaymentWithAccountSender {\n");
            sb.Append("  AccountId: ").Append(AccountId).Append("\n");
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
            // Yields an empty sequence, so callers that validate through IValidatableObject see no
            // errors for any AccountId.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PaymentWithAccountSender" />
    /// </summary>
    public class PaymentWithAccountSenderJsonConverter : JsonConverter<PaymentWithAccountSender>
    {
        /// <summary>
        /// Deserializes json to <see cref="PaymentWithAccountSender" />
        /// </summary>
        public override PaymentWithAccountSender Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth decides both when the loop stops and which property names count.
            // For a top-level object it is 0, so that object's fields sit at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<long?> accountId = default;

            while (utf8JsonReader.Read())
            {
                // The depth comparison stops a nested object's closing brace from ending the loop
                // early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are read. In {"x":{"accountId":5}}
                // the inner name sits at depth 2 against a start of 0, so it is skipped, and the
                // call then throws because accountId is missing.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value token, which the switch then reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "accountId":
                            // A JSON null leaves the option unset, so it is reported by the
                            // missing-property exception below. GetInt64 throws
                            // InvalidOperationException on a non-number token and FormatException
                            // for a number outside the long range, such as 9223372036854775808.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!accountId.IsSet)
                throw new ArgumentException("Property is required for class PaymentWithAccountSender.", nameof(accountId));

            if (accountId.IsSet && accountId.Value == null)
                throw new ArgumentNullException(nameof(accountId), "Property is not nullable for class PaymentWithAccountSender.");

            // Both checks have passed, so the nullable holds a value and can be unwrapped.
            return new PaymentWithAccountSender(accountId.Value!.Value);
        }

        /// <summary>
        /// Serializes a <see cref="PaymentWithAccountSender" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PaymentWithAccountSender paymentWithAccountSender, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, paymentWithAccountSender, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PaymentWithAccountSender" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, PaymentWithAccountSender paymentWithAccountSender, JsonSerializerOptions jsonSerializerOptions)
        {
            // Written as a bare JSON number, which is the token type Read expects.
            writer.WriteNumber("accountId", paymentWithAccountSender.AccountId);
        }
    }
}
