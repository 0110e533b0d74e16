/*
 * Declares PageableIbanRuleList together with the converter that System.Text.Json uses for it
 * through the JsonConverter attribute on the class. The converter's Read collects the ibanRules
 * and paging members that appear directly in one JSON object, ignoring other keys, and builds the
 * list only when both are present and non-null. Write emits an object through WriteProperties,
 * which rejects null members. The class itself performs no checks, so nulls set on it surface only
 * when it is serialized.
 */
using io.zaldatec.common.Model;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// PageableIbanRuleList
    /// </summary>
    [JsonConverter(typeof(PageableIbanRuleListJsonConverter))]
    public class PageableIbanRuleList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageableIbanRuleList" /> class.
        /// </summary>
        /// <param name="ibanRules">ibanRules (required).</param>
        /// <param name="paging">paging (required).</param>
        public PageableIbanRuleList(List<IbanRule> ibanRules, Paging paging)
        {
            // The constructor stores the arguments as given; null is accepted here and only
            // rejected by WriteProperties.
            IbanRules = ibanRules;
            Paging = paging;
        }

        /// <summary>
        /// Gets or sets the IbanRules
        /// </summary>
        [JsonPropertyName("ibanRules")]
        public List<IbanRule> IbanRules { get; set; }

        /// <summary>
        /// Gets or sets the Paging
        /// </summary>
        [JsonPropertyName("paging")]
        public Paging Paging { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="PageableIbanRuleList" />
    /// </summary>
    public class PageableIbanRuleListJsonConverter : JsonConverter<PageableIbanRuleList>
    {
        /// <summary>
        /// Deserializes json to <see cref="PageableIbanRuleList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PageableIbanRuleList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token: its closing token at the same depth ends the
            // loop, and keys one level deeper are members. A root object gives 0, with its members
            // at 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A JSON string, number or null in place of this type is rejected here with
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Default Options mean not yet seen; only a non-null value makes one set.
            io.zaldatec.common.Client.Option<List<IbanRule>?> ibanRules = default;
            io.zaldatec.common.Client.Option<Paging?> paging = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Requiring depth plus one keeps keys inside nested objects from being taken as
                // members of this one.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Names are matched literally and case-sensitively, without the options'
                    // naming policy. With a repeated key, the last non-null value wins.
                    switch (propertyName)
                    {
                        case "ibanRules":
                            // A null ibanRules value is simply skipped, so it fails later as a
                            // missing member.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // Deserialize reads the entire array and leaves the reader on its last
                            // token, so the outer loop continues with the next key.
                            ibanRules = new io.zaldatec.common.Client.Option<List<IbanRule>?>(JsonSerializer.Deserialize<List<IbanRule>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "paging":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            paging = new io.zaldatec.common.Client.Option<Paging?>(JsonSerializer.Deserialize<Paging?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // For example, {"paging":{...}} on its own reaches here with ibanRules unset and
            // throws an ArgumentException naming ibanRules.
            if (!ibanRules.IsSet)
                throw new ArgumentException("Property is required for class PageableIbanRuleList.", nameof(ibanRules));

            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class PageableIbanRuleList.", nameof(paging));


            // Covers a member that was present but deserialized to null, so the constructor
            // receives only non-null values.
            if (ibanRules.IsSet && ibanRules.Value == null)
                throw new ArgumentNullException(nameof(ibanRules), "Property is not nullable for class PageableIbanRuleList.");

            if (paging.IsSet && paging.Value == null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableIbanRuleList.");


            return new PageableIbanRuleList(ibanRules.Value!, paging.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PageableIbanRuleList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableIbanRuleList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PageableIbanRuleList pageableIbanRuleList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, pageableIbanRuleList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PageableIbanRuleList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableIbanRuleList"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, PageableIbanRuleList pageableIbanRuleList, JsonSerializerOptions jsonSerializerOptions)
        {
            // The checks run before either member is written, so no member is emitted for an
            // instance holding a null.
            if (pageableIbanRuleList.IbanRules == null)
                throw new ArgumentNullException(nameof(pageableIbanRuleList.IbanRules), "Property is required for class PageableIbanRuleList.");

            if (pageableIbanRuleList.Paging == null)
                throw new ArgumentNullException(nameof(pageableIbanRuleList.Paging), "Property is required for class PageableIbanRuleList.");

            // These literal names must match both the case labels in Read and the JsonPropertyName
            // attributes on the class; the converter uses the literals, not the attributes.
            writer.WritePropertyName("ibanRules");
            JsonSerializer.Serialize(writer, pageableIbanRuleList.IbanRules, jsonSerializerOptions);

            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, pageableIbanRuleList.Paging, jsonSerializerOptions);
        }
    }
}
