/*
 * Converts PaymentWithAccountOrder to and from JSON by hand with System.Text.Json. Read walks one
 * object's tokens and keeps each known top-level key in an Option, so a missing key can be told
 * from a present one. It then rejects input without recipient or amount before calling the
 * constructor. Write opens the object and hands off to WriteProperties, which always writes
 * recipient and amount, and writes each optional key only when its Option is set. Nested recipient
 * and amount values go through JsonSerializer with the caller's options.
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
    /// A Json converter for type <see cref="PaymentWithAccountOrder" />
    /// </summary>
    public class PaymentWithAccountOrderJsonConverter : JsonConverter<PaymentWithAccountOrder>
    {
        /// <summary>
        /// Deserializes json to <see cref="PaymentWithAccountOrder" />
        /// </summary>
        public override PaymentWithAccountOrder Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Keys of this object sit one level below the opening token. For an object opened at
            // depth 0, only keys at depth 1 are handled, and keys inside nested values at depth 2
            // or more are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field keeps its default until its key is seen; the IsSet checks after the loop
            // use this to tell a missing key from a present one.
            Option<PaymentWithAccountRecipient?> recipient = default;
            Option<Amount?> amount = default;
            Option<List<string>> structuredRemittanceInformation = default;
            Option<string> purpose = default;
            Option<string> sepaPurposeCode = default;
            Option<string> endToEndId = default;

            // The loop stops only at the closing token at the starting depth, so the closing
            // tokens of objects nested inside unknown keys do not end it early.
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
                        case "recipient":
                            // An explicit JSON null leaves recipient unset, so it fails the
                            // required check below rather than the not-nullable one. Any other
                            // value is read by JsonSerializer with the same options, which leaves
                            // the reader on that value's last token.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                recipient = new Option<PaymentWithAccountRecipient?>(JsonSerializer.Deserialize<PaymentWithAccountRecipient>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "amount":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                amount = new Option<Amount?>(JsonSerializer.Deserialize<Amount>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "structuredRemittanceInformation":
                            // A null list is treated like a missing key and stays unset.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                structuredRemittanceInformation = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "purpose":
                            // GetString returns null for a JSON null token and throws
                            // InvalidOperationException for a number or any other non-string
                            // token.
                            purpose = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "sepaPurposeCode":
                            sepaPurposeCode = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "endToEndId":
                            endToEndId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored; the loop steps over the tokens of their object
                        // or array values because those keys are deeper than the depth check
                        // allows.
                        default:
                            break;
                    }
                }
            }

            if (!recipient.IsSet)
                throw new ArgumentException("Property is required for class PaymentWithAccountOrder.", nameof(recipient));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class PaymentWithAccountOrder.", nameof(amount));

            if (recipient.IsSet && recipient.Value == null)
                throw new ArgumentNullException(nameof(recipient), "Property is not nullable for class PaymentWithAccountOrder.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class PaymentWithAccountOrder.");

            // The optional Options pass through unchanged, so keys absent from the JSON stay unset
            // and are left out again when the order is written back.
            return new PaymentWithAccountOrder(recipient.Value!, amount.Value!, structuredRemittanceInformation, purpose, sepaPurposeCode, endToEndId);
        }

        /// <summary>
        /// Serializes a <see cref="PaymentWithAccountOrder" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PaymentWithAccountOrder paymentWithAccountOrder, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, paymentWithAccountOrder, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PaymentWithAccountOrder" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, PaymentWithAccountOrder paymentWithAccountOrder, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both required values are checked before any member is written, so a null throws
            // before a property name is emitted; Write has already opened the enclosing object.
            if (paymentWithAccountOrder.Recipient == null)
                throw new ArgumentNullException(nameof(paymentWithAccountOrder.Recipient), "Property is required for class PaymentWithAccountOrder.");

            if (paymentWithAccountOrder.Amount == null)
                throw new ArgumentNullException(nameof(paymentWithAccountOrder.Amount), "Property is required for class PaymentWithAccountOrder.");

            writer.WritePropertyName("recipient");
            JsonSerializer.Serialize(writer, paymentWithAccountOrder.Recipient, jsonSerializerOptions);
            writer.WritePropertyName("amount");
            JsonSerializer.Serialize(writer, paymentWithAccountOrder.Amount, jsonSerializerOptions);

            // Each optional key follows one rule: if unset, the key is left out; if set to null,
            // JSON null is written; otherwise the value is written. An order built with only
            // recipient and amount therefore yields exactly those two keys.
            if (paymentWithAccountOrder.StructuredRemittanceInformationOption.IsSet)
                if (paymentWithAccountOrder.StructuredRemittanceInformationOption.Value != null)
                {
                    writer.WritePropertyName("structuredRemittanceInformation");
                    JsonSerializer.Serialize(writer, paymentWithAccountOrder.StructuredRemittanceInformation, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("structuredRemittanceInformation");

            if (paymentWithAccountOrder.PurposeOption.IsSet)
                if (paymentWithAccountOrder.PurposeOption.Value != null)
                    writer.WriteString("purpose", paymentWithAccountOrder.Purpose);
                else
                    writer.WriteNull("purpose");

            if (paymentWithAccountOrder.SepaPurposeCodeOption.IsSet)
                if (paymentWithAccountOrder.SepaPurposeCodeOption.Value != null)
                    writer.WriteString("sepaPurposeCode", paymentWithAccountOrder.SepaPurposeCode);
                else
                    writer.WriteNull("sepaPurposeCode");

            if (paymentWithAccountOrder.EndToEndIdOption.IsSet)
                if (paymentWithAccountOrder.EndToEndIdOption.Value != null)
                    writer.WriteString("endToEndId", paymentWithAccountOrder.EndToEndId);
                else
                    writer.WriteNull("endToEndId");
        }
    }
}
