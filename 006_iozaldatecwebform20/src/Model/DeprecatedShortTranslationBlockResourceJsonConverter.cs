/*
 * Converts the single-text block to and from JSON with a hand-written token loop. Read walks one
 * object, keeps only its top-level "title" value and builds the instance through its constructor.
 * Write opens an object whose only member WriteProperties fills. The required title is enforced
 * both ways: reading throws on a missing or null value, and writing throws on a null one.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="DeprecatedShortTranslationBlockResource" />
    /// </summary>
    public class DeprecatedShortTranslationBlockResourceJsonConverter : JsonConverter<DeprecatedShortTranslationBlockResource>
    {
        /// <summary>
        /// Deserializes json to <see cref="DeprecatedShortTranslationBlockResource" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override DeprecatedShortTranslationBlockResource Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. This object's own property names sit exactly one level
            // deeper, and its matching end token returns to this depth, which is how nested values
            // are told apart from the object's own members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays unset until a top-level "title" is met, so after the loop IsSet tells an
            // absent key from one given as JSON null.
            Option<string> title = default;

            // Unknown keys fall to the default case, and their values, even nested objects, are
            // stepped over token by token; any property names inside them fail the depth test.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves onto the value. GetString then returns null for a JSON null token and
                    // throws for a number, boolean or object value.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "title":
                            title = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Order matters here: a missing key gives ArgumentException, while {"title": null}
            // passes this check and is caught by the next one as ArgumentNullException.
            if (!title.IsSet)
                throw new ArgumentException("Property is required for class DeprecatedShortTranslationBlockResource.", nameof(title));

            if (title.IsSet && title.Value == null)
                throw new ArgumentNullException(nameof(title), "Property is not nullable for class DeprecatedShortTranslationBlockResource.");

            return new DeprecatedShortTranslationBlockResource(title.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="DeprecatedShortTranslationBlockResource" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="deprecatedShortTranslationBlockResource"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, DeprecatedShortTranslationBlockResource deprecatedShortTranslationBlockResource, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, deprecatedShortTranslationBlockResource, jsonSerializerOptions);
            writer.WriteEndObject();
        }
        
        /// <summary>
        /// Serializes properties of <see cref="DeprecatedShortTranslationBlockResource" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="deprecatedShortTranslationBlockResource"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, DeprecatedShortTranslationBlockResource deprecatedShortTranslationBlockResource, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null Title makes writing throw instead of emitting null, mirroring the read side's
            // rejection of it.
            if (deprecatedShortTranslationBlockResource.Title == null)
                throw new ArgumentNullException(nameof(deprecatedShortTranslationBlockResource.Title), "Property is required for class DeprecatedShortTranslationBlockResource.");

            writer.WriteString("title", deprecatedShortTranslationBlockResource.Title);
        }
    }
}
