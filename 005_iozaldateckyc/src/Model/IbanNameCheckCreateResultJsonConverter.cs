/*
 * Converts IbanNameCheckCreateResult to and from JSON. Read gathers the checkResults array and the
 * optional customerReference of one object into Options. It then insists that checkResults is
 * present and non-null, and that customerReference is not null whenever it appears. Each list
 * element is read and written through JsonSerializer with the supplied options. Write always emits
 * checkResults and emits customerReference only when its Option is set.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// A Json converter for type <see cref="IbanNameCheckCreateResult" />
    /// </summary>
    public class IbanNameCheckCreateResultJsonConverter : JsonConverter<IbanNameCheckCreateResult>
    {
        /// <summary>
        /// Deserializes json to <see cref="IbanNameCheckCreateResult" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IbanNameCheckCreateResult Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Direct members report one more, while names inside the
            // result items are deeper and never reach the switch.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A value that does not open an object or array throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both Options start unset; IsSet afterwards shows whether the member occurred at all.
            Option<List<IbanNameCheckItem>?> checkResults = default;
            Option<string?> customerReference = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names are matched only at exactly one level below the start. When the value
                // opened as an array, member names lie two levels down, nothing matches, and the
                // required check then throws.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "checkResults":
                            // The serializer reads the whole array, leaving the reader on its
                            // closing bracket so the next Read moves past it. Each item is built
                            // by whatever the options resolve for IbanNameCheckItem.
                            checkResults = new Option<List<IbanNameCheckItem>?>(JsonSerializer.Deserialize<List<IbanNameCheckItem>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Repeated names overwrite the earlier value, so the last occurrence is
                        // kept.
                        case "customerReference":
                            customerReference = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Absence gives ArgumentException, while an explicit null gives the
            // ArgumentNullException below. An empty array is accepted.
            if (!checkResults.IsSet)
                throw new ArgumentException("Property is required for class IbanNameCheckCreateResult.", nameof(checkResults));

            if (checkResults.IsSet && checkResults.Value == null)
                throw new ArgumentNullException(nameof(checkResults), "Property is not nullable for class IbanNameCheckCreateResult.");

            // An omitted customerReference is allowed, but "customerReference": null is not.
            if (customerReference.IsSet && customerReference.Value == null)
                throw new ArgumentNullException(nameof(customerReference), "Property is not nullable for class IbanNameCheckCreateResult.");

            // customerReference stays an Option, so an absent value remains absent when written
            // back.
            return new IbanNameCheckCreateResult(checkResults.Value, customerReference);
        }

        /// <summary>
        /// Serializes a <see cref="IbanNameCheckCreateResult" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanNameCheckCreateResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IbanNameCheckCreateResult ibanNameCheckCreateResult, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, ibanNameCheckCreateResult, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="IbanNameCheckCreateResult" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanNameCheckCreateResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IbanNameCheckCreateResult ibanNameCheckCreateResult, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null list is refused here, after Write has already emitted the opening brace.
            if (ibanNameCheckCreateResult.CheckResults == null)
                throw new ArgumentNullException(nameof(ibanNameCheckCreateResult.CheckResults), "Property is required for class IbanNameCheckCreateResult.");

            if (ibanNameCheckCreateResult.CustomerReferenceOption.IsSet && ibanNameCheckCreateResult.CustomerReference == null)
                throw new ArgumentNullException(nameof(ibanNameCheckCreateResult.CustomerReference), "Property is required for class IbanNameCheckCreateResult.");

            // Writes the name first, since Serialize emits only the array value at the current
            // writer position.
            writer.WritePropertyName("checkResults");
            JsonSerializer.Serialize(writer, ibanNameCheckCreateResult.CheckResults, jsonSerializerOptions);

            // Emitted only when set; the 100-character rule from Validate is not applied here.
            if (ibanNameCheckCreateResult.CustomerReferenceOption.IsSet)
                writer.WriteString("customerReference", ibanNameCheckCreateResult.CustomerReference);
        }
    }
}
