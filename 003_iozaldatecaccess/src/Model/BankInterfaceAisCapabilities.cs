/*
 * Converts a pair of boolean flags between an object and JSON through System.Text.Json.
 * BankInterfaceAisCapabilities holds the two flags. BankInterfaceAisCapabilitiesJsonConverter
 * reads them token by token, keeps each in an Option until the object closes, and throws if either
 * flag is absent or null before it calls the constructor. Writing always emits both flags inside
 * one object, so the output carries the two keys that Read requires. The model has no
 * JsonConverter attribute, so the converter applies only where it is registered in the serializer
 * options; elsewhere the serializer uses the JsonConstructor and JsonPropertyName attributes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// BankInterfaceAisCapabilities
    /// </summary>
    public class BankInterfaceAisCapabilities : IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="BankInterfaceAisCapabilities" /> class.
        /// </summary>
        /// <param name="standingOrdersDownload"></param>
        /// <param name="pendingTransactionsDownload"></param>
        [JsonConstructor]
        public BankInterfaceAisCapabilities(bool standingOrdersDownload, bool pendingTransactionsDownload)
        {
            // Both flags are plain bools, so an instance always has a definite value for each.
            // Whether a flag was absent can only be seen while reading, in the converter.
            StandingOrdersDownload = standingOrdersDownload;
            PendingTransactionsDownload = pendingTransactionsDownload;
        }

        /// <summary>
        /// Gets or Sets StandingOrdersDownload
        /// </summary>
        [JsonPropertyName("standingOrdersDownload")]
        public bool StandingOrdersDownload { get; set; }

        /// <summary>
        /// Gets or Sets PendingTransactionsDownload
        /// </summary>
        [JsonPropertyName("pendingTransactionsDownload")]
        public bool PendingTransactionsDownload { get; set; }

        /// <summary>
        /// Returns a string presentation of the property
        /// </summary>
        /// <returns>String presentation of the property</returns>
        public override string ToString()
        {
            // Builds a multi-line debug text in which bools append as True or False. For flags
            // true and false it gives "  StandingOrdersDownload: True" and "
            // PendingTransactionsDownload: False" between the class header line and the closing
            // brace.
            StringBuilder sb = new StringBuilder();
            sb.Append("class BankInterfaceAisCapabilities {\n");
            sb.Append("  StandingOrdersDownload: ").Append(StandingOrdersDownload).Append("\n");
            sb.Append("  PendingTransactionsDownload: ").Append(PendingTransactionsDownload).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results, so validating an instance never reports an error; the checks on
            // these flags exist only in the converter's Read.
            yield break;
        }
    }

    /// <summary>
    /// A Json Converter for type <see cref="BankInterfaceAisCapabilities" />
    /// </summary>
    public class BankInterfaceAisCapabilitiesJsonConverter : JsonConverter<BankInterfaceAisCapabilities>
    {
        /// <summary>
        /// Returns a <see cref="BankInterfaceAisCapabilities" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override BankInterfaceAisCapabilities Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the loop uses it to find the matching closing token and
            // to pick out only direct child property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Accepts an array start as well as an object start; any other token, such as a bare
            // true or null, fails with JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<bool?> standingOrdersDownload = default;
            Option<bool?> pendingTransactionsDownload = default;

            while (utf8JsonReader.Read())
            {
                // Stops at the closing brace at the same depth as the opening one; closing braces
                // of nested values sit deeper and do not match.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start are handled. With the object opened at
                // depth 0, its own keys report depth 1, while keys of a nested object report depth
                // 2 and are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, which the cases below read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "standingOrdersDownload":
                            // A JSON null jumps to the next loop pass without setting the option,
                            // so a null flag ends in the "is required" ArgumentException rather
                            // than the not-nullable one.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // GetBoolean throws InvalidOperationException when the value is not
                            // true or false, for example a string or a number.
                            standingOrdersDownload = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "pendingTransactionsDownload":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            pendingTransactionsDownload = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // Unknown keys are ignored. If their value is an object or array, later
                        // loop passes walk through its tokens, and the depth test keeps its inner
                        // keys from matching.
                        default:
                            break;
                    }
                }
            }

            // Both flags are required; a key that is missing or sent as null throws
            // ArgumentException naming the local variable.
            if (!standingOrdersDownload.IsSet)
                throw new ArgumentException("Property is required for class BankInterfaceAisCapabilities.", nameof(standingOrdersDownload));

            if (!pendingTransactionsDownload.IsSet)
                throw new ArgumentException("Property is required for class BankInterfaceAisCapabilities.", nameof(pendingTransactionsDownload));

            if (standingOrdersDownload.IsSet && standingOrdersDownload.Value == null)
                throw new ArgumentNullException(nameof(standingOrdersDownload), "Property is not nullable for class BankInterfaceAisCapabilities.");

            if (pendingTransactionsDownload.IsSet && pendingTransactionsDownload.Value == null)
                throw new ArgumentNullException(nameof(pendingTransactionsDownload), "Property is not nullable for class BankInterfaceAisCapabilities.");

            // The first Value unwraps the Option and the second the nullable bool; the checks
            // above ensure both hold a value.
            return new BankInterfaceAisCapabilities(standingOrdersDownload.Value!.Value!, pendingTransactionsDownload.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="BankInterfaceAisCapabilities" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankInterfaceAisCapabilities"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            BankInterfaceAisCapabilities bankInterfaceAisCapabilities,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties emits only the key-value pairs, so the surrounding braces come from
            // here.
            WriteProperties(writer, bankInterfaceAisCapabilities, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="BankInterfaceAisCapabilities" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankInterfaceAisCapabilities"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            BankInterfaceAisCapabilities bankInterfaceAisCapabilities,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Both flags are always written as JSON true or false under the same key names Read
            // expects, so the output can be read back.
            writer.WriteBoolean("standingOrdersDownload", bankInterfaceAisCapabilities.StandingOrdersDownload);

            writer.WriteBoolean("pendingTransactionsDownload", bankInterfaceAisCapabilities.PendingTransactionsDownload);
        }
    }
}
