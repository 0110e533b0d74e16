/*
 * Reads and writes BankInterfacePaymentConstraints, whose two nested constraint objects are both
 * optional. Read hands each nested value to JsonSerializer with the caller's options and keeps it
 * in an Option, so a key that was absent or null stays unset and the model remembers that.
 * WriteProperties then emits only the set members, so an unset member is left out rather than
 * written as null.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.access.Client;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="BankInterfacePaymentConstraints" />
    /// </summary>
    public class BankInterfacePaymentConstraintsJsonConverter : JsonConverter<BankInterfacePaymentConstraints>
    {
        /// <summary>
        /// Returns a BankInterfacePaymentConstraints from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override BankInterfacePaymentConstraints Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. This object's keys are one level below it and its
            // closing token is at the same level, so the loop stops there and ignores keys deeper
            // down.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Neither local is checked for presence after the loop: leaving one unset is allowed
            // and means the member was not supplied.
            Option<SepaMoneyTransferConstraints> sepaMoneyTransfer = default;
            Option<DomesticMoneyTransferConstraints> domesticMoneyTransfer = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys directly in this object are matched; keys at any deeper level are
                // skipped by the depth test.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "sepaMoneyTransfer":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;

                            // Deserialize consumes the whole nested value and leaves the reader on
                            // its last token, so the next Read in the loop continues with the
                            // following key of this object. Any exception raised while reading the
                            // nested value propagates out of this Read.
                            sepaMoneyTransfer = new Option<SepaMoneyTransferConstraints>(JsonSerializer.Deserialize<SepaMoneyTransferConstraints>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "domesticMoneyTransfer":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;

                            domesticMoneyTransfer = new Option<DomesticMoneyTransferConstraints>(JsonSerializer.Deserialize<DomesticMoneyTransferConstraints>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // JSON null never reaches Deserialize, so a set Option holding null here can only come
            // from Deserialize itself returning null; such a value is rejected.
            if (sepaMoneyTransfer.IsSet && sepaMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(sepaMoneyTransfer), "Property is not nullable for class BankInterfacePaymentConstraints.");

            if (domesticMoneyTransfer.IsSet && domesticMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(domesticMoneyTransfer), "Property is not nullable for class BankInterfacePaymentConstraints.");

            // The Options are passed through as they are, so the model's IsSet flags match what
            // was in the JSON.
            return new BankInterfacePaymentConstraints(sepaMoneyTransfer, domesticMoneyTransfer);
        }

        /// <summary>
        /// Serializes a BankInterfacePaymentConstraints
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankInterfacePaymentConstraints"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BankInterfacePaymentConstraints bankInterfacePaymentConstraints, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, bankInterfacePaymentConstraints, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of BankInterfacePaymentConstraints
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankInterfacePaymentConstraints"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BankInterfacePaymentConstraints bankInterfacePaymentConstraints, JsonSerializerOptions jsonSerializerOptions)
        {
            // Assigning null through the public SepaMoneyTransfer or DomesticMoneyTransfer setter
            // wraps it in a set Option, so such a model is refused here. Both checks run before
            // either member is written, although Write has already opened the enclosing object.
            if (bankInterfacePaymentConstraints.SepaMoneyTransferOption.IsSet && bankInterfacePaymentConstraints.SepaMoneyTransfer == null)
                throw new ArgumentNullException(nameof(bankInterfacePaymentConstraints.SepaMoneyTransfer), "Property is required for class BankInterfacePaymentConstraints.");

            if (bankInterfacePaymentConstraints.DomesticMoneyTransferOption.IsSet && bankInterfacePaymentConstraints.DomesticMoneyTransfer == null)
                throw new ArgumentNullException(nameof(bankInterfacePaymentConstraints.DomesticMoneyTransfer), "Property is required for class BankInterfacePaymentConstraints.");

            // An unset member produces no key at all, so a model built with neither constraint
            // serializes as an empty object, {}.
            if (bankInterfacePaymentConstraints.SepaMoneyTransferOption.IsSet)
            {
                writer.WritePropertyName("sepaMoneyTransfer");
                // The nested value is serialized with the same options, so whichever converter
                // those options hold for the nested type decides its shape.
                JsonSerializer.Serialize(writer, bankInterfacePaymentConstraints.SepaMoneyTransfer, jsonSerializerOptions);
            }

            if (bankInterfacePaymentConstraints.DomesticMoneyTransferOption.IsSet)
            {
                writer.WritePropertyName("domesticMoneyTransfer");
                JsonSerializer.Serialize(writer, bankInterfacePaymentConstraints.DomesticMoneyTransfer, jsonSerializerOptions);
            }
        }
    }
}
