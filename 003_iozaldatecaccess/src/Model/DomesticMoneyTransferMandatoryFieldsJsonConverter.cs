/*
 * Reads and writes DomesticMoneyTransferMandatoryFields JSON, an object with a single optional
 * boolean key, endToEndId. Read scans one object for that key and wraps the value in an Option, so
 * an absent key stays distinguishable from a present one. Write emits the key only when that
 * Option is set.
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
    /// A converter for <see cref="DomesticMoneyTransferMandatoryFields"/>
    /// </summary>
    public class DomesticMoneyTransferMandatoryFieldsJsonConverter : JsonConverter<DomesticMoneyTransferMandatoryFields>
    {
        /// <summary>
        /// Returns the <see cref="DomesticMoneyTransferMandatoryFields"/> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override DomesticMoneyTransferMandatoryFields Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // endToEndId counts only at exactly one level below this depth. An endToEndId key
            // inside some nested value is ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must sit on an object or array start; anything else throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<bool?> endToEndId = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // For {"endToEndId": true} opened at depth 0, the key is at depth 1 and matches.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "endToEndId":
                            // A JSON null leaves the option unset, the same as omitting the key.
                            // GetBoolean accepts only true or false tokens and throws
                            // InvalidOperationException for a string such as "true" or for a
                            // number.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                endToEndId = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            if (endToEndId.IsSet && endToEndId.Value == null)
                throw new ArgumentNullException(nameof(endToEndId), "Property is not nullable for class DomesticMoneyTransferMandatoryFields.");

            // The Option goes to the constructor unchanged. An absent key therefore stays unset
            // and is omitted again by WriteProperties.
            return new DomesticMoneyTransferMandatoryFields(endToEndId);
        }

        /// <summary>
        /// Serializes a <see cref="DomesticMoneyTransferMandatoryFields"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="domesticMoneyTransferMandatoryFields"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, DomesticMoneyTransferMandatoryFields domesticMoneyTransferMandatoryFields, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write opens and closes the object, while WriteProperties writes only the inner pair.
            writer.WriteStartObject();

            WriteProperties(writer, domesticMoneyTransferMandatoryFields, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="DomesticMoneyTransferMandatoryFields"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="domesticMoneyTransferMandatoryFields"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, DomesticMoneyTransferMandatoryFields domesticMoneyTransferMandatoryFields, JsonSerializerOptions jsonSerializerOptions)
        {
            // The key is written only when the Option is set. The ! only silences a nullability
            // warning. The following .Value reads the nullable bool: if EndToEndId was assigned
            // null, which still marks the Option set, that .Value throws
            // InvalidOperationException.
            if (domesticMoneyTransferMandatoryFields.EndToEndIdOption.IsSet)
                writer.WriteBoolean("endToEndId", domesticMoneyTransferMandatoryFields.EndToEndIdOption.Value!.Value);
        }
    }
}
