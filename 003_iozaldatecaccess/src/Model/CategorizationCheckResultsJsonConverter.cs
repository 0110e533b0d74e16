/*
 * Wraps a list of categorization check results in a JSON object under the single key
 * categorizationCheckResult, with a converter for both directions. Read hands the array to the
 * serializer with the current options, so each element is read by the converter those options pick
 * for CategorizationCheckResult. It then requires the key to be present and non-null. Write opens
 * the object, and WriteProperties writes the array after refusing a null list.
 */
using io.zaldatec.common.Client;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// CategorizationCheckResults
    /// </summary>
    [JsonConverter(typeof(CategorizationCheckResultsJsonConverter))]
    public class CategorizationCheckResults
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CategorizationCheckResults" /> class.
        /// </summary>
        /// <param name="categorizationCheckResult">categorizationCheckResult (required).</param>
        public CategorizationCheckResults(List<CategorizationCheckResult> categorizationCheckResult)
        {
            // The list reference is stored as passed, so later changes the caller makes to that
            // list show through this property.
            CategorizationCheckResult = categorizationCheckResult;
        }

        /// <summary>
        /// Gets or sets the CategorizationCheckResult
        /// </summary>
        [JsonPropertyName("categorizationCheckResult")]
        public List<CategorizationCheckResult> CategorizationCheckResult { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="CategorizationCheckResults" />
    /// </summary>
    public class CategorizationCheckResultsJsonConverter : JsonConverter<CategorizationCheckResults>
    {
        /// <summary>
        /// Returns a CategorizationCheckResults from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CategorizationCheckResults Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used to match only this object's own property names and
            // its own end token.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A start token other than an object or array throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // A JSON null skips the case and leaves this unset, so a null list is reported as
            // missing rather than as null.
            Option<List<CategorizationCheckResult>?> categorizationCheckResult = default;

            // Tokens inside the array also pass through this loop when they are not consumed by
            // the serializer, and the depth test keeps them from being read as properties.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names deeper than one level below the opening token belong to nested objects and
                // are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Steps from the property name onto its value.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        // One call deserializes the whole array and leaves the reader on its
                        // EndArray, one level below the starting depth, so the loop goes on. An
                        // empty array gives an empty list.
                        case "categorizationCheckResult":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                categorizationCheckResult = new(JsonSerializer.Deserialize<List<CategorizationCheckResult>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Any other key is ignored.
                        default:
                            break;
                    }
                }
            }

            // Both {} and {"categorizationCheckResult":null} end here with ArgumentException,
            // because neither sets the option.
            if (!categorizationCheckResult.IsSet)
                throw new ArgumentException("Property is required for class CategorizationCheckResults.", nameof(categorizationCheckResult));

            // This catches a set option holding null, which arises only if the serializer returns
            // null for a non-null token.
            if (categorizationCheckResult.IsSet && categorizationCheckResult.Value == null)
                throw new ArgumentNullException(nameof(categorizationCheckResult), "Property is not nullable for class CategorizationCheckResults.");

            // The deserialized list goes in by reference.
            return new CategorizationCheckResults(categorizationCheckResult.Value!);
        }

        /// <summary>
        /// Writes the CategorizationCheckResults to Json
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="categorizationCheckResults"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            CategorizationCheckResults categorizationCheckResults,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces, and WriteProperties writes the single member.
            writer.WriteStartObject();

            WriteProperties(writer, categorizationCheckResults, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the CategorizationCheckResults properties to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="categorizationCheckResults"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            CategorizationCheckResults categorizationCheckResults,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // A null list is rejected before anything is written; an empty list is written as [].
            if (categorizationCheckResults.CategorizationCheckResult == null)
                throw new ArgumentNullException(nameof(categorizationCheckResults.CategorizationCheckResult), "Property is required for class CategorizationCheckResults.");

            // The array is written through the serializer with the same options, so each element
            // is written by the converter those options pick for CategorizationCheckResult.
            writer.WritePropertyName("categorizationCheckResult");
            JsonSerializer.Serialize(writer, categorizationCheckResults.CategorizationCheckResult, jsonSerializerOptions);
        }
    }
}
