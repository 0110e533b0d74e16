/*
 * Converts PageableBankList between its object form and JSON. Read requires the reader to start on
 * an opening token, collects the banks and paging members of that object into Options while
 * ignoring everything else, and then rejects the result unless both were supplied with non-null
 * values. Write wraps WriteProperties in braces. WriteProperties validates the two members and
 * then serializes each through JsonSerializer, so converters registered in the options apply to
 * them.
 */
using io.zaldatec.common.Model;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="PageableBankList" />
    /// </summary>
    public class PageableBankListJsonConverter : JsonConverter<PageableBankList>
    {
        /// <summary>
        /// Deserializes json to <see cref="PageableBankList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PageableBankList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded before the loop moves the reader. For example, a root object has depth 0,
            // its keys depth 1, and its closing brace depth 0 again, which is what ends the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a string or null, is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            io.zaldatec.common.Client.Option<List<Bank>?> banks = default;
            io.zaldatec.common.Client.Option<Paging?> paging = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test limits recognition to this object's own keys: in
                // {"extra":{"paging":null}} the inner key sits at depth 2 and is skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances onto the member's value so the null test and Deserialize both see
                    // its first token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "banks":
                            // An explicit null is treated like an absent member: the Option stays
                            // unset and the required check below throws.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // After Deserialize the reader stands on the list's last token, so the
                            // next Read moves past the entire value.
                            banks = new io.zaldatec.common.Client.Option<List<Bank>?>(JsonSerializer.Deserialize<List<Bank>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "paging":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            paging = new io.zaldatec.common.Client.Option<Paging?>(JsonSerializer.Deserialize<Paging?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unrecognized keys, including differently cased ones like "Banks", fall
                        // through here and are ignored.
                        default:
                            break;
                    }
                }
            }

            // Absence is tested before nullness, so a missing or null banks member yields
            // ArgumentException, never ArgumentNullException.
            if (!banks.IsSet)
                throw new ArgumentException("Property is required for class PageableBankList.", nameof(banks));

            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class PageableBankList.", nameof(paging));


            if (banks.IsSet && banks.Value == null)
                throw new ArgumentNullException(nameof(banks), "Property is not nullable for class PageableBankList.");

            if (paging.IsSet && paging.Value == null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableBankList.");


            return new PageableBankList(banks.Value!, paging.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PageableBankList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableBankList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PageableBankList pageableBankList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, pageableBankList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PageableBankList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableBankList"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, PageableBankList pageableBankList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Validation comes before output: if either member is null, no member is written,
            // though Write has already opened the enclosing object.
            if (pageableBankList.Banks == null)
                throw new ArgumentNullException(nameof(pageableBankList.Banks), "Property is required for class PageableBankList.");

            if (pageableBankList.Paging == null)
                throw new ArgumentNullException(nameof(pageableBankList.Paging), "Property is required for class PageableBankList.");

            // Member names here must stay identical to the case labels in Read for a round trip to
            // succeed.
            writer.WritePropertyName("banks");
            JsonSerializer.Serialize(writer, pageableBankList.Banks, jsonSerializerOptions);

            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, pageableBankList.Paging, jsonSerializerOptions);
        }
    }
}
