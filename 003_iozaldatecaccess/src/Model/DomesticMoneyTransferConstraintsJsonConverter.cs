/*
 * Reads and writes DomesticMoneyTransferConstraints JSON, whose only key, mandatoryFields, holds a
 * nested object. Read scans one object for that key and passes its value to the serializer with
 * the same options. It wraps the result in an Option, so the model can tell an absent key from a
 * present one. Write emits the key only when that Option is set, again handing the nested value to
 * the serializer.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A converter for <see cref="DomesticMoneyTransferConstraints"/>
    /// </summary>
    public class DomesticMoneyTransferConstraintsJsonConverter : JsonConverter<DomesticMoneyTransferConstraints>
    {
        /// <summary>
        /// Returns the <see cref="DomesticMoneyTransferConstraints"/> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override DomesticMoneyTransferConstraints Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's keys sit one level below this depth. That keeps the keys of the nested
            // mandatoryFields object out of the switch below.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any token other than an object or array start throws JsonException. For an array
            // start no key sits at the depth tested below, so mandatoryFields comes back unset.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<DomesticMoneyTransferMandatoryFields?> mandatoryFields = default;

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
                        case "mandatoryFields":
                            // A JSON null leaves mandatoryFields unset, the same as omitting the
                            // key. Otherwise Deserialize reads the whole nested object by ref and
                            // leaves the reader on its closing brace. That brace is one level
                            // deeper than the start, so the loop does not stop there.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                mandatoryFields = new Option<DomesticMoneyTransferMandatoryFields?>(JsonSerializer.Deserialize<DomesticMoneyTransferMandatoryFields>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            if (mandatoryFields.IsSet && mandatoryFields.Value == null)
                throw new ArgumentNullException(nameof(mandatoryFields), "Property is not nullable for class DomesticMoneyTransferConstraints.");

            // The Option is passed on as read, so an absent key stays unset on the model.
            return new DomesticMoneyTransferConstraints(mandatoryFields);
        }

        /// <summary>
        /// Serializes a <see cref="DomesticMoneyTransferConstraints"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="domesticMoneyTransferConstraints"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, DomesticMoneyTransferConstraints domesticMoneyTransferConstraints, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, domesticMoneyTransferConstraints, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="DomesticMoneyTransferConstraints"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="domesticMoneyTransferConstraints"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, DomesticMoneyTransferConstraints domesticMoneyTransferConstraints, JsonSerializerOptions jsonSerializerOptions)
        {
            // Assigning null to MandatoryFields through the property marks the Option set, and
            // that combination throws here instead of writing null.
            if (domesticMoneyTransferConstraints.MandatoryFieldsOption.IsSet && domesticMoneyTransferConstraints.MandatoryFields == null)
                throw new ArgumentNullException(nameof(domesticMoneyTransferConstraints.MandatoryFields), "Property is required for class DomesticMoneyTransferConstraints.");

            if (domesticMoneyTransferConstraints.MandatoryFieldsOption.IsSet)
            {
                // The name is written separately and the value through Serialize with the same
                // options. Whichever converter those options choose for
                // DomesticMoneyTransferMandatoryFields writes the inner object.
                writer.WritePropertyName("mandatoryFields");
                JsonSerializer.Serialize(writer, domesticMoneyTransferConstraints.MandatoryFields, jsonSerializerOptions);
            }
        }
    }
}
