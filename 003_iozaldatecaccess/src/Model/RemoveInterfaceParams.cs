using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Linq;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// 
    /// </summary>
    public partial class RemoveInterfaceParams : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemoveInterfaceParams" /> class.
        /// </summary>
        /// <param name="bankConnectionId">The id of the bank connection to remove the interface from.</param>
        /// <param name="bankingInterface">The banking technology from which to remove the interface. (required)</param>
        [JsonConstructor]
        
        public RemoveInterfaceParams(long bankConnectionId, BankingInterface bankingInterface)
        {
            BankConnectionId = bankConnectionId;
            BankingInterface = bankingInterface;
        }

        /// <summary>
        /// Gets or Sets BankingInterface
        /// </summary>
        [JsonPropertyName("bankingInterface")]
        public BankingInterface BankingInterface { get; set; }

        /// <summary>
        /// The id of the bank connection to remove the interface from.
        /// </summary>
        /// <value>The id of the bank connection to remove the interface from.</value>
        [JsonPropertyName("bankConnectionId")]
        public long BankConnectionId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class RemoveInterfaceParams {\n");
            sb.Append("  BankConnectionId: ").Append(BankConnectionId).Append("\n");
            sb.Append("  BankingInterface: ").Append(BankingInterface).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No constraints are declared for either property, so validation always succeeds.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="RemoveInterfaceParams" />
    /// </summary>
    public class RemoveInterfaceParamsJsonConverter : JsonConverter<RemoveInterfaceParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="RemoveInterfaceParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override RemoveInterfaceParams Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop stops at the closing token at this same depth,
            // and only property names exactly one level deeper are read.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An opening array is accepted as well. Its contents are scanned the same way, so
            // property names directly inside it at the next depth are read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Option separates "never seen" (unset) from "seen". A JSON null for bankConnectionId
            // leaves it unset.
            Option<long?> bankConnectionId = default;
            Option<BankingInterface?> bankingInterface = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances to the value token. Tokens inside nested values of unknown
                    // properties sit at deeper depths, so the depth test above skips them.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "bankConnectionId":
                            // A null token is skipped, so it is reported below as missing, not as
                            // null. GetInt64 throws for a non-number or a value outside the long
                            // range.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bankConnectionId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "bankingInterface":
                            // A null token leaves the option unset. Unrecognised text is stored as
                            // a set option holding null, so it fails the not-nullable check rather
                            // than the required one.
                            string? bankingInterfaceRawValue = utf8JsonReader.GetString();
                            if (bankingInterfaceRawValue != null)
                                bankingInterface = new Option<BankingInterface?>(BankingInterfaceValueConverter.FromStringOrDefault(bankingInterfaceRawValue));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing checks run before null checks, so an absent property always gives
            // ArgumentException naming it.
            if (!bankConnectionId.IsSet)
                throw new ArgumentException("Property is required for class RemoveInterfaceParams.", nameof(bankConnectionId));

            if (!bankingInterface.IsSet)
                throw new ArgumentException("Property is required for class RemoveInterfaceParams.", nameof(bankingInterface));

            if (bankConnectionId.IsSet && bankConnectionId.Value == null)
                throw new ArgumentNullException(nameof(bankConnectionId), "Property is not nullable for class RemoveInterfaceParams.");

            if (bankingInterface.IsSet && bankingInterface.Value == null)
                throw new ArgumentNullException(nameof(bankingInterface), "Property is not nullable for class RemoveInterfaceParams.");

            // Both .Value accesses hold here because each option was proven set and non-null
            // above.
            return new RemoveInterfaceParams(bankConnectionId.Value.Value, bankingInterface.Value.Value);
        }

        /// <summary>
        /// Serializes a <see cref="RemoveInterfaceParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="removeInterfaceParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            RemoveInterfaceParams removeInterfaceParams,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, removeInterfaceParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="RemoveInterfaceParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="removeInterfaceParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            RemoveInterfaceParams removeInterfaceParams,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The id is written as a JSON number, and the interface goes through the value
            // converter as text.
            writer.WriteNumber("bankConnectionId", removeInterfaceParams.BankConnectionId);
            string? bankingInterfaceRawValue = BankingInterfaceValueConverter.ToJsonValue(removeInterfaceParams.BankingInterface);
            writer.WriteString("bankingInterface", bankingInterfaceRawValue);
        }
    }
}
