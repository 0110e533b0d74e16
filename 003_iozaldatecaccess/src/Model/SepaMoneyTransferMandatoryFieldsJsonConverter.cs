/*
 * Converts SepaMoneyTransferMandatoryFields to and from JSON. Read walks the tokens of one object
 * and keeps each of six known properties in an Option, so a property that is missing stays unset.
 * It then passes those Options straight to the model's constructor. Write opens and closes the
 * object and leaves the name/value pairs to WriteProperties. WriteProperties writes only the
 * Options that are set and hands the nested address back to the serializer.
 */
using io.zaldatec.common.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SepaMoneyTransferMandatoryFields" />
    /// </summary>
    public class SepaMoneyTransferMandatoryFieldsJsonConverter : JsonConverter<SepaMoneyTransferMandatoryFields>
    {
        /// <summary>
        /// Deserializes json to <see cref="SepaMoneyTransferMandatoryFields" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SepaMoneyTransferMandatoryFields Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token. The loop stops only on the closing token at this
            // same depth, so an inner object's end token does not end it early.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted here. Any other token, such as a bare
            // string or number, throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop knows which closing token, EndObject or EndArray, ends the value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // A default Option is not set, so any property that never appears in the JSON reaches
            // the constructor unset.
            Option<bool?> purpose = default;
            Option<bool?> counterpartName = default;
            Option<bool?> counterpartBic = default;
            Option<bool?> counterpartBankName = default;
            Option<bool?> endToEndId = default;
            Option<SepaMoneyTransferCounterpartAddressMandatoryFields?> counterpartAddress = default;

            while (utf8JsonReader.Read())
            {
                // Example: in {"counterpartAddress":{...}} the outer brace is at depth 0 and the
                // inner EndObject is at depth 1. Only the outer EndObject at depth 0 breaks the
                // loop.
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth) ||
                    (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth))
                    break;

                // Only property names one level below the start are matched. Names inside the
                // nested address object sit deeper and are passed over here.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader from the property name onto its value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "purpose":
                            // A JSON null leaves the Option unset, the same as a missing property.
                            // GetBoolean throws InvalidOperationException for any token that is
                            // not true or false, for example the string "true".
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                purpose = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "counterpartName":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartName = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "counterpartBic":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartBic = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "counterpartBankName":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartBankName = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "endToEndId":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                endToEndId = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "counterpartAddress":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartAddress = new Option<SepaMoneyTransferCounterpartAddressMandatoryFields?>(JsonSerializer.Deserialize<SepaMoneyTransferCounterpartAddressMandatoryFields>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown properties are ignored. If such a value is an object or array,
                        // the loop steps through its tokens, and its inner names fail the depth
                        // test.
                        default:
                            break;
                    }
                }
            }

            // Each property may be absent, but one that is set must not hold null.
            if (purpose.IsSet && purpose.Value == null)
                throw new ArgumentNullException(nameof(purpose), "Property is not nullable for class SepaMoneyTransferMandatoryFields.");

            if (counterpartName.IsSet && counterpartName.Value == null)
                throw new ArgumentNullException(nameof(counterpartName), "Property is not nullable for class SepaMoneyTransferMandatoryFields.");

            if (counterpartBic.IsSet && counterpartBic.Value == null)
                throw new ArgumentNullException(nameof(counterpartBic), "Property is not nullable for class SepaMoneyTransferMandatoryFields.");

            if (counterpartBankName.IsSet && counterpartBankName.Value == null)
                throw new ArgumentNullException(nameof(counterpartBankName), "Property is not nullable for class SepaMoneyTransferMandatoryFields.");

            if (endToEndId.IsSet && endToEndId.Value == null)
                throw new ArgumentNullException(nameof(endToEndId), "Property is not nullable for class SepaMoneyTransferMandatoryFields.");

            if (counterpartAddress.IsSet && counterpartAddress.Value == null)
                throw new ArgumentNullException(nameof(counterpartAddress), "Property is not nullable for class SepaMoneyTransferMandatoryFields.");

            // The Options are passed on unchanged, so the model still knows which properties were
            // present.
            return new SepaMoneyTransferMandatoryFields(purpose, counterpartName, counterpartBic, counterpartBankName, endToEndId, counterpartAddress);
        }

        /// <summary>
        /// Serializes a <see cref="SepaMoneyTransferMandatoryFields" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sepaMoneyTransferMandatoryFields"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SepaMoneyTransferMandatoryFields sepaMoneyTransferMandatoryFields, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only name/value pairs and needs an object already open on the
            // writer.
            WriteProperties(writer, sepaMoneyTransferMandatoryFields, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="SepaMoneyTransferMandatoryFields" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sepaMoneyTransferMandatoryFields"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SepaMoneyTransferMandatoryFields sepaMoneyTransferMandatoryFields, JsonSerializerOptions jsonSerializerOptions)
        {
            // A set but null address throws before any property is written, although the start
            // brace has already gone out.
            if (sepaMoneyTransferMandatoryFields.CounterpartAddressOption.IsSet && sepaMoneyTransferMandatoryFields.CounterpartAddress == null)
                throw new ArgumentNullException(nameof(sepaMoneyTransferMandatoryFields.CounterpartAddress), "Property is required for class SepaMoneyTransferMandatoryFields.");

            // Unset Options are left out of the output. If a boolean Option is set to null,
            // calling .Value on the empty bool? throws InvalidOperationException.
            if (sepaMoneyTransferMandatoryFields.PurposeOption.IsSet)
                writer.WriteBoolean("purpose", sepaMoneyTransferMandatoryFields.PurposeOption.Value!.Value);

            if (sepaMoneyTransferMandatoryFields.CounterpartNameOption.IsSet)
                writer.WriteBoolean("counterpartName", sepaMoneyTransferMandatoryFields.CounterpartNameOption.Value!.Value);

            if (sepaMoneyTransferMandatoryFields.CounterpartBicOption.IsSet)
                writer.WriteBoolean("counterpartBic", sepaMoneyTransferMandatoryFields.CounterpartBicOption.Value!.Value);

            if (sepaMoneyTransferMandatoryFields.CounterpartBankNameOption.IsSet)
                writer.WriteBoolean("counterpartBankName", sepaMoneyTransferMandatoryFields.CounterpartBankNameOption.Value!.Value);

            if (sepaMoneyTransferMandatoryFields.EndToEndIdOption.IsSet)
                writer.WriteBoolean("endToEndId", sepaMoneyTransferMandatoryFields.EndToEndIdOption.Value!.Value);

            if (sepaMoneyTransferMandatoryFields.CounterpartAddressOption.IsSet)
            {
                // Writes the name first. Serialize then writes the address object as its value,
                // using the same options and so any converter registered for the address type.
                writer.WritePropertyName("counterpartAddress");
                JsonSerializer.Serialize(writer, sepaMoneyTransferMandatoryFields.CounterpartAddress, jsonSerializerOptions);
            }
        }
    }
}
