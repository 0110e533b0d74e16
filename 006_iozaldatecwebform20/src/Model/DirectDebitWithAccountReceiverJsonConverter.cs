/*
 * Converts DirectDebitWithAccountReceiver, which holds a single long account id, to and from JSON.
 * Read scans the tokens of one object, keeps the top-level accountId in an Option so a missing
 * value can be detected, and throws when it is missing or null. Write emits an object that holds
 * only that number.
 */
using io.zaldatec.common.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.web_form_20.Client;
using io.zaldatec.web_form_20.Model;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="DirectDebitWithAccountReceiver" />
    /// </summary>
    public class DirectDebitWithAccountReceiverJsonConverter : JsonConverter<DirectDebitWithAccountReceiver>
    {
        /// <summary>
        /// Deserializes json to <see cref="DirectDebitWithAccountReceiver" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override DirectDebitWithAccountReceiver Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Property names that belong to this object sit one level below the opening token.
            // Names inside nested values under unknown properties are deeper and are skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<long?> accountId = default;

            // The loop ends at the end token that matches the opening one at the same depth, or
            // when the reader runs out of tokens.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct children of this object are considered; every other token is read
                // past without effect.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? jsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (jsonPropertyName)
                    {
                        case "accountId":
                            // A JSON null skips the assignment and resumes the loop with accountId
                            // still unset, so the required check below reports it as missing.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // GetInt64 throws InvalidOperationException for a non-number token and
                            // FormatException for a number that is not a whole value within the
                            // long range, such as 1.5.
                            accountId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        default:
                            break;
                    }
                }
            }

            // The constructor needs a value, so a missing accountId throws ArgumentException
            // naming the local variable.
            if (!accountId.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitWithAccountReceiver.", nameof(accountId));

            if (accountId.IsSet)
                if (accountId.Value == null)
                    throw new ArgumentNullException(nameof(accountId), "Property is not nullable for class DirectDebitWithAccountReceiver.");

            // Unwraps the Option and then the nullable long.
            return new DirectDebitWithAccountReceiver(accountId.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="DirectDebitWithAccountReceiver" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="directDebitWithAccountReceiver"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, DirectDebitWithAccountReceiver directDebitWithAccountReceiver, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, directDebitWithAccountReceiver, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="DirectDebitWithAccountReceiver" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="directDebitWithAccountReceiver"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, DirectDebitWithAccountReceiver directDebitWithAccountReceiver, JsonSerializerOptions jsonSerializerOptions)
        {
            // AccountId is always written as a JSON number, because the type has no optional
            // fields to omit.
            writer.WriteNumber("accountId", directDebitWithAccountReceiver.AccountId);
        }
    }
}
