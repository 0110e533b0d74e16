/*
 * Wraps a list of bank connections as a JSON object with one required "connections" array. The
 * class carries no converter attribute, so JsonSerializer uses BankConnectionListJsonConverter
 * only when it is added to the serializer options. Without it, the JsonConstructor and
 * JsonPropertyName attributes drive default serialization. The converter's Read takes the array
 * from the object's top level and rejects a missing or null one. Write refuses a null list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// BankConnectionList
    /// </summary>
    public class BankConnectionList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BankConnectionList" />.
        /// </summary>
        /// <param name="connections">connections (required).</param>
        [JsonConstructor]
        public BankConnectionList(List<BankConnection> connections)
        {
            // The list reference is stored as given, with no copy or null check; a null list only
            // fails when written through the converter.
            Connections = connections;
        }

        /// <summary>
        /// Gets or Sets Connections
        /// </summary>
        [JsonPropertyName("connections")]
        public List<BankConnection> Connections { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToString()
        {
            // Appending Connections calls List's ToString, which gives its type name, not the
            // elements.
            StringBuilder sb = new StringBuilder();
            sb.Append("class BankConnectionList {\n");
            sb.Append("  Connections: ").Append(Connections).Append("\n");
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
            // No rule is checked, so validation always returns no results.
            yield break;
        }
    }

    /// <summary>
    /// A JsonConverter for type BankConnectionList
    /// </summary>
    public class BankConnectionListJsonConverter : JsonConverter<BankConnectionList>
    {
        /// <summary>
        /// Deserializes json to <see cref="BankConnectionList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override BankConnectionList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth locates both the matching end token and the top-level property
            // names one level deeper; nested names are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<BankConnection>?> connections = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        case "connections":
                            // A JSON null leaves connections unset, so it is later reported as
                            // missing, not as null.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                connections = new Option<List<BankConnection>?>(JsonSerializer.Deserialize<List<BankConnection>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Here the null check runs before the presence check, the reverse of the order in
            // BankConnectionInterface's converter.
            if (connections.IsSet && connections.Value == null)
                throw new ArgumentNullException(nameof(connections), "Property is not nullable for class BankConnectionList.");

            // An empty object, a null value, or an array start all end here. For example, {} and
            // {"connections": null} throw ArgumentException.
            if (!connections.IsSet)
                throw new ArgumentException("Property is required for class BankConnectionList.", nameof(connections));

            return new BankConnectionList(connections.Value);
        }

        /// <summary>
        /// Serializes a <see cref="BankConnectionList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankConnectionList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BankConnectionList bankConnectionList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, bankConnectionList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="BankConnectionList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankConnectionList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BankConnectionList bankConnectionList, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null list throws before anything is written inside the object; an empty list
            // passes and is written as an empty JSON array.
            if (bankConnectionList.Connections == null)
                throw new ArgumentNullException(nameof(bankConnectionList.Connections), "Property is required for class BankConnectionList.");

            writer.WritePropertyName("connections");
            JsonSerializer.Serialize(writer, bankConnectionList.Connections, jsonSerializerOptions);
        }
    }
}
