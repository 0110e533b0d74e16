/*
 * Converts the JSON body {"ids": [...]} to and from KeywordRuleIdentifiersParams by walking the
 * reader's tokens by hand. Read looks only at properties one level below the opening token and
 * passes the ids array to JsonSerializer with the caller's options. It throws when ids is absent
 * or null. Write opens an object and delegates to WriteProperties, which rejects a null Ids list
 * before emitting the property.
 */
using io.zaldatec.common.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type `KeywordRuleIdentifiersParams`
    /// </summary>
    public class KeywordRuleIdentifiersParamsJsonConverter : JsonConverter<KeywordRuleIdentifiersParams>
    {
        /// <summary>
        /// Returns a KeywordRuleIdentifiersParams from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override KeywordRuleIdentifiersParams Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's own property names sit exactly one level below this depth, and its
            // closing token returns to it. For {"ids":[1],"x":{"ids":[2]}} read at depth 0, the
            // outer ids is at depth 1 and is taken, while the inner ids at depth 2 is skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is also accepted, but its elements' property names lie two levels
            // deeper, so none match and the required check below rejects the input.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<long>> ids = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value token so the switch sees the value, not the name. For
                    // an unmatched key, the loop then walks through that value's tokens, and the
                    // depth test ignores them.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "ids":
                            // Deserialize leaves the reader on the array's closing token, so the
                            // loop resumes after it.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                ids = new Option<List<long>>(JsonSerializer.Deserialize<List<long>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // ids is assigned only in the case above, so a missing key and a JSON null both end
            // here with ArgumentException rather than the not-nullable error.
            if (!ids.IsSet)
                throw new ArgumentException("Property is required for class KeywordRuleIdentifiersParams.", nameof(ids));

            if (ids.IsSet && ids.Value == null)
                throw new ArgumentNullException(nameof(ids), "Property is not nullable for class KeywordRuleIdentifiersParams.");

            return new KeywordRuleIdentifiersParams(ids.Value);
        }

        /// <summary>
        /// Serializes a KeywordRuleIdentifiersParams
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="keywordRuleIdentifiersParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, KeywordRuleIdentifiersParams keywordRuleIdentifiersParams, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, keywordRuleIdentifiersParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a KeywordRuleIdentifiersParams's properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="keywordRuleIdentifiersParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, KeywordRuleIdentifiersParams keywordRuleIdentifiersParams, JsonSerializerOptions jsonSerializerOptions)
        {
            if (keywordRuleIdentifiersParams.Ids == null)
                throw new ArgumentNullException(nameof(keywordRuleIdentifiersParams.Ids), "Property is required for class KeywordRuleIdentifiersParams.");

            writer.WritePropertyName("ids");
            // The list goes through the caller's options, and an empty list is written as
            // "ids":[].
            JsonSerializer.Serialize(writer, keywordRuleIdentifiersParams.Ids, jsonSerializerOptions);
        }
    }
}
