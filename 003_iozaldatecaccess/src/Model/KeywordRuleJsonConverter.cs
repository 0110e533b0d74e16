/*
 * Defines the KeywordRule model and the converter that its attribute attaches to it, mapping seven
 * properties between JSON and the constructor. Read walks the tokens directly under the opening
 * object and stores each recognised value in an Option. It then checks first that all seven were
 * set and then that none holds null, before building the object. Write emits the same seven
 * properties in a fixed order, turning direction and language into strings through their value
 * converters and the date through the shared CreationDateFormat.
 */
using io.zaldatec.common.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// KeywordRule
    /// </summary>
    [JsonConverter(typeof(KeywordRuleJsonConverter))]
    public class KeywordRule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KeywordRule" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="category">category (required).</param>
        /// <param name="direction">direction (required).</param>
        /// <param name="creationDate">creationDate (required).</param>
        /// <param name="keywords">keywords (required).</param>
        /// <param name="keywordsLanguage">keywordsLanguage (required).</param>
        /// <param name="allKeywordsMustMatch">allKeywordsMustMatch (required).</param>
        public KeywordRule(long id, Category category, TransactionDirection direction, DateTime creationDate, List<string> keywords, Language keywordsLanguage, bool allKeywordsMustMatch)
        {
            // Arguments are stored as given, with no null checks; the converter's Read is where
            // missing or null values are rejected.
            Id = id;
            Category = category;
            Direction = direction;
            CreationDate = creationDate;
            Keywords = keywords;
            KeywordsLanguage = keywordsLanguage;
            AllKeywordsMustMatch = allKeywordsMustMatch;
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the Category
        /// </summary>
        [JsonPropertyName("category")]
        public Category Category { get; set; }

        /// <summary>
        /// Gets or sets the Direction
        /// </summary>
        [JsonPropertyName("direction")]
        public TransactionDirection Direction { get; set; }

        /// <summary>
        /// Gets or sets the CreationDate
        /// </summary>
        [JsonPropertyName("creationDate")]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the Keywords
        /// </summary>
        [JsonPropertyName("keywords")]
        public List<string> Keywords { get; set; }

        /// <summary>
        /// Gets or sets the KeywordsLanguage
        /// </summary>
        [JsonPropertyName("keywordsLanguage")]
        public Language KeywordsLanguage { get; set; }

        /// <summary>
        /// Gets or sets the AllKeywordsMustMatch
        /// </summary>
        [JsonPropertyName("allKeywordsMustMatch")]
        public bool AllKeywordsMustMatch { get; set; }
    }

    /// <summary>
    /// A Json converter for type `KeywordRule`
    /// </summary>
    public class KeywordRuleJsonConverter : JsonConverter<KeywordRule>
    {
        /// <summary>
        /// The format to use to serialize CreationDate
        /// </summary>
        public static string CreationDateFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a KeywordRule from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override KeywordRule Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Property names of this object sit one level below this depth, which keeps keys
            // inside nested values, such as an object under an unknown key, out of the switch.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Value-type fields use nullable Options so that a result that is set but null can be
            // told apart and rejected by the checks after the loop. A key that never appears
            // leaves its Option unassigned.
            Option<long?> id = default;
            Option<Category> category = default;
            Option<TransactionDirection?> direction = default;
            Option<DateTime?> creationDate = default;
            Option<List<string>> keywords = default;
            Option<Language?> keywordsLanguage = default;
            Option<bool?> allKeywordsMustMatch = default;

            while (utf8JsonReader.Read())
            {
                // The loop stops only at the close token that returns to the start depth; a nested
                // object or array closes at a greater depth and does not end it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances to the value token. For unknown keys, the loop then steps through
                    // that value's tokens, and the depth test ignores them.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetInt64 throws if the token is not a number or does not fit in a
                            // long.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                id = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "category":
                            // category is read through JsonSerializer with the caller's options,
                            // which leaves the reader on the value's last token so the loop
                            // continues after it.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                category = new Option<Category>(JsonSerializer.Deserialize<Category>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "direction":
                            // There is no null-token guard here. GetString returns null for a JSON
                            // null, which leaves direction unset, and it throws for a token that
                            // is neither a string nor null. If FromStringOrDefault yields null,
                            // the Option is set but empty, and the not-nullable check below raises
                            // ArgumentNullException.
                            string? directionRawValue = utf8JsonReader.GetString();
                            if (directionRawValue != null)
                                direction = new Option<TransactionDirection?>(TransactionDirectionValueConverter.FromStringOrDefault(directionRawValue));
                            break;
                        case "creationDate":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                creationDate = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "keywords":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                keywords = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "keywordsLanguage":
                            // This follows the same pattern as direction: a JSON null leaves the
                            // language unset, and a null from the value converter is caught by the
                            // not-nullable check.
                            string? keywordsLanguageRawValue = utf8JsonReader.GetString();
                            if (keywordsLanguageRawValue != null)
                                keywordsLanguage = new Option<Language?>(LanguageValueConverter.FromStringOrDefault(keywordsLanguageRawValue));
                            break;
                        case "allKeywordsMustMatch":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                allKeywordsMustMatch = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // The required checks run in declaration order, so when several keys are missing the
            // exception names the first one, for example id before category.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class KeywordRule.", nameof(id));

            if (!category.IsSet)
                throw new ArgumentException("Property is required for class KeywordRule.", nameof(category));

            if (!direction.IsSet)
                throw new ArgumentException("Property is required for class KeywordRule.", nameof(direction));

            if (!creationDate.IsSet)
                throw new ArgumentException("Property is required for class KeywordRule.", nameof(creationDate));

            if (!keywords.IsSet)
                throw new ArgumentException("Property is required for class KeywordRule.", nameof(keywords));

            if (!keywordsLanguage.IsSet)
                throw new ArgumentException("Property is required for class KeywordRule.", nameof(keywordsLanguage));

            if (!allKeywordsMustMatch.IsSet)
                throw new ArgumentException("Property is required for class KeywordRule.", nameof(allKeywordsMustMatch));

            // These checks fire only for values that were present but came out null, such as a
            // null returned by a value converter.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class KeywordRule.");

            if (category.IsSet && category.Value == null)
                throw new ArgumentNullException(nameof(category), "Property is not nullable for class KeywordRule.");

            if (direction.IsSet && direction.Value == null)
                throw new ArgumentNullException(nameof(direction), "Property is not nullable for class KeywordRule.");

            if (creationDate.IsSet && creationDate.Value == null)
                throw new ArgumentNullException(nameof(creationDate), "Property is not nullable for class KeywordRule.");

            if (keywords.IsSet && keywords.Value == null)
                throw new ArgumentNullException(nameof(keywords), "Property is not nullable for class KeywordRule.");

            if (keywordsLanguage.IsSet && keywordsLanguage.Value == null)
                throw new ArgumentNullException(nameof(keywordsLanguage), "Property is not nullable for class KeywordRule.");

            if (allKeywordsMustMatch.IsSet && allKeywordsMustMatch.Value == null)
                throw new ArgumentNullException(nameof(allKeywordsMustMatch), "Property is not nullable for class KeywordRule.");

            // Every Option is now set and non-null, so each double Value unwraps first the Option
            // and then the Nullable without failing.
            return new KeywordRule(id.Value.Value, category.Value, direction.Value.Value, creationDate.Value.Value, keywords.Value, keywordsLanguage.Value.Value, allKeywordsMustMatch.Value.Value);
        }

        /// <summary>
        /// Serializes a KeywordRule
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="keywordRule"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, KeywordRule keywordRule, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only the fields. Opening and closing the object here lets
            // that public method also add the same fields to an object the caller has already
            // started.
            writer.WriteStartObject();

            WriteProperties(writer, keywordRule, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a KeywordRule's properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="keywordRule"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, KeywordRule keywordRule, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both reference checks run before any property is written, so a null Category or
            // Keywords leaves no partial fields from this method.
            if (keywordRule.Category == null)
                throw new ArgumentNullException(nameof(keywordRule.Category), "Property is required for class KeywordRule.");

            if (keywordRule.Keywords == null)
                throw new ArgumentNullException(nameof(keywordRule.Keywords), "Property is required for class KeywordRule.");

            writer.WriteNumber("id", keywordRule.Id);
            writer.WritePropertyName("category");
            JsonSerializer.Serialize(writer, keywordRule.Category, jsonSerializerOptions);
            // The enum is turned into its JSON string by TransactionDirectionValueConverter rather
            // than by the serializer options.
            string? directionRawValue = TransactionDirectionValueConverter.ToJsonValue(keywordRule.Direction);
            writer.WriteString("direction", directionRawValue);
                // The static CreationDateFormat writes seven fractional-second digits and, through
                // K, the offset: Z for a UTC value and nothing for an unspecified kind. Changing
                // it affects every write from this converter.
                writer.WriteString("creationDate", keywordRule.CreationDate.ToString(CreationDateFormat));
            writer.WritePropertyName("keywords");
            JsonSerializer.Serialize(writer, keywordRule.Keywords, jsonSerializerOptions);
            string? keywordsLanguageRawValue = LanguageValueConverter.ToJsonValue(keywordRule.KeywordsLanguage);
            writer.WriteString("keywordsLanguage", keywordsLanguageRawValue);
            // Properties are always written in this fixed order, while Read accepts them in any
            // order and ignores unknown keys.
            writer.WriteBoolean("allKeywordsMustMatch", keywordRule.AllKeywordsMustMatch);
        }
    }
}
