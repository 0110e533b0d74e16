/*
 * Converts IbanNameCheckItem to and from JSON. Read takes checkReference as a string and hands
 * checkResult to JsonSerializer with the same options, storing each in an Option as it is found.
 * It then requires both to be present and non-null before it calls the constructor with their
 * plain values. Write checks both for null and writes them in a fixed order: checkReference first,
 * then the serialized checkResult.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// A Json converter for type <see cref="IbanNameCheckItem" />
    /// </summary>
    public class IbanNameCheckItemJsonConverter : JsonConverter<IbanNameCheckItem>
    {
        /// <summary>
        /// Deserializes json to <see cref="IbanNameCheckItem" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IbanNameCheckItem Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Members of the nested checkResult object sit at least
            // two levels deeper and cannot be mistaken for this object's own members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Rejects a starting token that is neither an object nor an array with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> checkReference = default;
            // Unset until read, so a missing checkResult can be told apart from "checkResult":
            // null.
            Option<IbanNameCheckResult?> checkResult = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct members pass. Names inside checkResult or inside unknown values are
                // deeper and skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "checkReference":
                            // GetString yields null for a JSON null, which is rejected after the
                            // loop. It throws InvalidOperationException for a non-string token.
                            checkReference = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "checkResult":
                            // Deserialize consumes the nested value through the options and leaves
                            // the reader on its last token, so the outer loop continues with the
                            // next member.
                            checkResult = new Option<IbanNameCheckResult?>(JsonSerializer.Deserialize<IbanNameCheckResult?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Both members are required. A missing one throws ArgumentException, and the checks
            // that follow throw ArgumentNullException for an explicit null.
            if (!checkReference.IsSet)
                throw new ArgumentException("Property is required for class IbanNameCheckItem.", nameof(checkReference));

            if (!checkResult.IsSet)
                throw new ArgumentException("Property is required for class IbanNameCheckItem.", nameof(checkResult));

            if (checkReference.IsSet && checkReference.Value == null)
                throw new ArgumentNullException(nameof(checkReference), "Property is not nullable for class IbanNameCheckItem.");

            if (checkResult.IsSet && checkResult.Value == null)
                throw new ArgumentNullException(nameof(checkResult), "Property is not nullable for class IbanNameCheckItem.");

            // Both values are known to be non-null here, so the constructor receives plain values
            // rather than Options.
            return new IbanNameCheckItem(checkReference.Value, checkResult.Value);
        }

        /// <summary>
        /// Serializes a <see cref="IbanNameCheckItem" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanNameCheckItem"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IbanNameCheckItem ibanNameCheckItem, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, ibanNameCheckItem, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="IbanNameCheckItem" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanNameCheckItem"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IbanNameCheckItem ibanNameCheckItem, JsonSerializerOptions jsonSerializerOptions)
        {
            // Null checks run before anything is written for the members, but after Write has
            // opened the object.
            if (ibanNameCheckItem.CheckReference == null)
                throw new ArgumentNullException(nameof(ibanNameCheckItem.CheckReference), "Property is required for class IbanNameCheckItem.");

            if (ibanNameCheckItem.CheckResult == null)
                throw new ArgumentNullException(nameof(ibanNameCheckItem.CheckResult), "Property is required for class IbanNameCheckItem.");

            // The 1 to 100 length bounds in Validate are not enforced here; any non-null string is
            // written.
            writer.WriteString("checkReference", ibanNameCheckItem.CheckReference);

            // The property name must precede Serialize, which writes only the value.
            writer.WritePropertyName("checkResult");
            JsonSerializer.Serialize(writer, ibanNameCheckItem.CheckResult, jsonSerializerOptions);
        }
    }
}
