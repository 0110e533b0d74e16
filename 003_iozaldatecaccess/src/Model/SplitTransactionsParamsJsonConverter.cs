/*
 * Defines SplitTransactionsParams, whose only data is a required list of sub-transactions, and the
 * JSON converter for it. Read scans the top-level properties of one object and keeps the list in
 * an Option. It throws unless the list was present and not null, then builds the model. Write
 * opens and closes the object around WriteProperties, which rejects a null list and otherwise
 * always writes the property.
 */
using io.zaldatec.common.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// SplitTransactionsParams
    /// </summary>
    [JsonConverter(typeof(SplitTransactionsParamsJsonConverter))]
    public class SplitTransactionsParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SplitTransactionsParams" /> class.
        /// </summary>
        /// <param name="subTransactions">subTransactions (required).</param>
        public SplitTransactionsParams(List<SubTransactionParams> subTransactions)
        {
            // The list reference is stored as given. The constructor does no null check, so a null
            // list is first rejected when it is written.
            SubTransactions = subTransactions;
        }

        /// <summary>
        /// Gets or sets the SubTransactions
        /// </summary>
        [JsonPropertyName("subTransactions")]
        public List<SubTransactionParams> SubTransactions { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="SplitTransactionsParams" />
    /// </summary>
    public class SplitTransactionsParamsJsonConverter : JsonConverter<SplitTransactionsParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="SplitTransactionsParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SplitTransactionsParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token. Only the matching closing token at this depth stops
            // the loop below.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any token other than an object or array start throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays unset unless a non-null subTransactions value is read.
            Option<List<SubTransactionParams>?> subTransactions = default;

            while (utf8JsonReader.Read())
            {
                // The end tokens of nested sub-transaction objects are deeper than currentDepth,
                // so they do not break the loop.
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth) ||
                    (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth))
                    break;

                // Names inside the sub-transaction objects are deeper than one level and are
                // skipped here.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, normally the array start.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "subTransactions":
                            // A JSON null leaves the Option unset. Otherwise the serializer reads
                            // the whole array and leaves the reader on its EndArray.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                subTransactions = new Option<List<SubTransactionParams>?>(JsonSerializer.Deserialize<List<SubTransactionParams>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Other properties are ignored. Tokens inside their values fail the depth
                        // test.
                        default:
                            break;
                    }
                }
            }

            // Example: for {} or {"subTransactions":null} the Option is still unset, so this
            // ArgumentException is thrown rather than the null check below.
            if (!subTransactions.IsSet)
                throw new ArgumentException("Property is required for class SplitTransactionsParams.", nameof(subTransactions));

            // Throws if the serializer returned null for a value that was read.
            if (subTransactions.IsSet && subTransactions.Value == null)
                throw new ArgumentNullException(nameof(subTransactions), "Property is not nullable for class SplitTransactionsParams.");

            // The two checks above make sure Value is not null here.
            return new SplitTransactionsParams(subTransactions.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SplitTransactionsParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="splitTransactionsParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SplitTransactionsParams splitTransactionsParams, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, splitTransactionsParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="SplitTransactionsParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="splitTransactionsParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SplitTransactionsParams splitTransactionsParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Unlike Read, which throws JsonException or ArgumentException, writing a null list
            // throws ArgumentNullException, and it does so after the start brace is written.
            if (splitTransactionsParams.SubTransactions == null)
                throw new ArgumentNullException(nameof(splitTransactionsParams.SubTransactions), "Property is required for class SplitTransactionsParams.");

            // The property is always written. An empty list comes out as "subTransactions":[].
            writer.WritePropertyName("subTransactions");
            JsonSerializer.Serialize(writer, splitTransactionsParams.SubTransactions, jsonSerializerOptions);
        }
    }
}
