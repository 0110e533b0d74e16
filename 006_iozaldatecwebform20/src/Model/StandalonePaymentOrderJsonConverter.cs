/*
 * Turns a JSON object into a StandalonePaymentOrder and back, keeping apart optional fields that
 * were absent, explicitly null or given a value. Read walks the tokens of one object and hands the
 * nested recipient, amount and remittance list to JsonSerializer. The recipient reaches the
 * StandalonePaymentRecipient converter through that type's JsonConverter attribute. Read then
 * checks the two required fields before calling the constructor. Write wraps WriteProperties in
 * braces, and WriteProperties writes the required fields first and each optional field only when
 * its Option is set.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model {

  /// <summary>
  /// A Custom JSON converter for the StandalonePaymentOrder
  /// </summary>
  public class StandalonePaymentOrderJsonConverter : JsonConverter<StandalonePaymentOrder> {
    /// <summary>
    /// Deserializes json to <see cref="StandalonePaymentOrder" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override StandalonePaymentOrder Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions) {
        // Depth of the opening token; the matching closing token has this same depth, and the
        // order's own property names sit exactly one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Any other start token, such as a bare string or number, is rejected with JsonException
        // before any state is built.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each field starts as an unset Option and only a property found in the JSON sets it, so
        // an absent field stays distinguishable from an explicit null.
        Option<StandalonePaymentRecipient> recipient = default;
        Option<Amount> amount = default;
        Option<List<string>?> structuredRemittanceInformation = default;
        Option<string?> purpose = default;
        Option<string?> sepaPurposeCode = default;
        Option<string?> endToEndId = default;

        while (utf8JsonReader.Read()) {
            // Ends the loop at the brace that closes the object this call started on, not at the
            // end of some nested object.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The depth test ignores property names inside nested values, such as the fields of an
            // unknown property's object, whose tokens the loop simply reads past.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1) {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the property name onto its value so the cases below read or
                // deserialize that value.
                utf8JsonReader.Read();

                switch (propertyName) {
                    case "recipient":
                        // A null recipient leaves the Option unset, so it fails later with the
                        // missing-property ArgumentException rather than the not-nullable one.
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        // Deserialize consumes the whole nested value and leaves the reader on its
                        // closing token, so the next Read continues with the following property.
                        recipient = new Option<StandalonePaymentRecipient>(JsonSerializer.Deserialize<StandalonePaymentRecipient>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "amount":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        amount = new Option<Amount>(JsonSerializer.Deserialize<Amount>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "structuredRemittanceInformation":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        // Because null is skipped above, a JSON null list ends up unset and is
                        // later omitted on write instead of being written back as null.
                        structuredRemittanceInformation = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "purpose":
                        // GetString returns null for a JSON null, so the Option is set with a null
                        // value and Write emits an explicit null again; a number or other
                        // non-string token makes GetString throw.
                        purpose = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "sepaPurposeCode":
                        sepaPurposeCode = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "endToEndId":
                        endToEndId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    // Unknown property names are ignored without error.
                    default:
                        break;
                }
            }
        }

        // Missing required properties raise ArgumentException; for example, an object holding only
        // amount fails here, naming recipient.
        if (!recipient.IsSet)
            throw new ArgumentException("Property is required for class StandalonePaymentOrder.", nameof(recipient));
        
        if (!amount.IsSet)
            throw new ArgumentException("Property is required for class StandalonePaymentOrder.", nameof(amount));
        
        // Catches a required field that was set but still holds null after deserialization.
        if (recipient.IsSet && recipient.Value == null)
            throw new ArgumentNullException(nameof(recipient), "Property is not nullable for class StandalonePaymentOrder.");

        if (amount.IsSet && amount.Value == null)
            throw new ArgumentNullException(nameof(amount), "Property is not nullable for class StandalonePaymentOrder.");

        // Optional fields are passed as Options so their set or unset state carries into the
        // object.
        return new StandalonePaymentOrder(recipient.Value!, amount.Value!, structuredRemittanceInformation, purpose, sepaPurposeCode, endToEndId);
    }

    /// <summary>
    /// Serializes a <see cref="StandalonePaymentOrder" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="standalonePaymentOrder"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, StandalonePaymentOrder standalonePaymentOrder, JsonSerializerOptions jsonSerializerOptions) {
        // Write supplies the braces and WriteProperties writes only the members, so
        // WriteProperties can also be called inside an object opened elsewhere.
        writer.WriteStartObject();

        WriteProperties(writer, standalonePaymentOrder, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="StandalonePaymentOrder" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="standalonePaymentOrder"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, StandalonePaymentOrder standalonePaymentOrder, JsonSerializerOptions jsonSerializerOptions) {
        // Required properties are checked before any property is written, so a null Recipient or
        // Amount throws before any member is written.
        if (standalonePaymentOrder.Recipient == null)
            throw new ArgumentNullException(nameof(standalonePaymentOrder.Recipient), "Property is required for class StandalonePaymentOrder.");

        if (standalonePaymentOrder.Amount == null)
            throw new ArgumentNullException(nameof(standalonePaymentOrder.Amount), "Property is required for class StandalonePaymentOrder.");

        writer.WritePropertyName("recipient");
        JsonSerializer.Serialize(writer, standalonePaymentOrder.Recipient, jsonSerializerOptions);
        writer.WritePropertyName("amount");
        JsonSerializer.Serialize(writer, standalonePaymentOrder.Amount, jsonSerializerOptions);
        // Optional fields follow one three-way rule: an unset Option writes nothing, an Option set
        // with null writes a JSON null, and an Option set with a value writes the value.
        if (standalonePaymentOrder.StructuredRemittanceInformationOption.IsSet) {
            if (standalonePaymentOrder.StructuredRemittanceInformationOption.Value != null) {
                writer.WritePropertyName("structuredRemittanceInformation");
                JsonSerializer.Serialize(writer, standalonePaymentOrder.StructuredRemittanceInformation, jsonSerializerOptions);
            } else {
                writer.WriteNull("structuredRemittanceInformation");
            }
        }

        if (standalonePaymentOrder.PurposeOption.IsSet)
            if (standalonePaymentOrder.PurposeOption.Value != null)
                writer.WriteString("purpose", standalonePaymentOrder.Purpose);
            else
                writer.WriteNull("purpose");

        if (standalonePaymentOrder.SepaPurposeCodeOption.IsSet)
            if (standalonePaymentOrder.SepaPurposeCodeOption.Value != null)
                writer.WriteString("sepaPurposeCode", standalonePaymentOrder.SepaPurposeCode);
            else
                writer.WriteNull("sepaPurposeCode");

        // Properties come out in a fixed order: recipient, amount, then the optional ones in the
        // order listed here.
        if (standalonePaymentOrder.EndToEndIdOption.IsSet)
            if (standalonePaymentOrder.EndToEndIdOption.Value != null)
                writer.WriteString("endToEndId", standalonePaymentOrder.EndToEndId);
            else
                writer.WriteNull("endToEndId");
    }
  }
}
