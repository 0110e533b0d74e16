/*
 * Converts the {"keywordRules": [...]} wrapper to and from KeywordRuleList. Read uses the same
 * depth-bounded token walk as the other model converters, passes the array to JsonSerializer so
 * each element is read as a KeywordRule, and requires the key to be present and non-null. Write
 * opens an object and lets WriteProperties emit the one property.
 */
using io.zaldatec.common.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type `KeywordRuleList`
    /// </summary>
    public class KeywordRuleListJsonConverter : JsonConverter<KeywordRuleList>
    {
        /// <summary>
        /// Returns a KeywordRuleList from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override KeywordRuleList Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Keys are matched only one level below this depth, so keys inside the nested values
            // of unknown properties are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<KeywordRule>> keywordRules = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves to the value token before the switch inspects the key.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "keywordRules":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                keywordRules = new Option<List<KeywordRule>>(JsonSerializer.Deserialize<List<KeywordRule>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing key and a JSON null both leave keywordRules unassigned and end here with
            // ArgumentException. An empty array [] passes and yields an empty list.
            if (!keywordRules.IsSet)
                throw new ArgumentException("Property is required for class KeywordRuleList.", nameof(keywordRules));

            if (keywordRules.IsSet && keywordRules.Value == null)
                throw new ArgumentNullException(nameof(keywordRules), "Property is not nullable for class KeywordRuleList.");

            return new KeywordRuleList(keywordRules.Value);
        }

        /// <summary>
        /// Serializes a KeywordRuleList
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="keywordRuleList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, KeywordRuleList keywordRuleList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, keywordRuleList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a KeywordRuleList's properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="keywordRuleList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, KeywordRuleList keywordRuleList, JsonSerializerOptions jsonSerializerOptions)
        {
            // This check runs after Write has opened the object but before the property name is
            // written.
            if (keywordRuleList.KeywordRules == null)
                throw new ArgumentNullException(nameof(keywordRuleList.KeywordRules), "Property is required for class KeywordRuleList.");

            writer.WritePropertyName("keywordRules");
            // Rules are written in list order through the caller's options, and so through
            // KeywordRule's converter unless the options register another one.
            JsonSerializer.Serialize(writer, keywordRuleList.KeywordRules, jsonSerializerOptions);
        }
    }
}
