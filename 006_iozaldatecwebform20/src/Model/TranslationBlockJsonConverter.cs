/*
 * Converts TranslationBlock to and from JSON by hand with System.Text.Json. Read walks the tokens
 * of one value and picks out the top-level "title" and "subtitle" strings into Options. It then
 * passes them to the TranslationBlock constructor. Write opens an object and hands off to
 * WriteProperties, which writes only the properties whose Option is set, and writes JSON null for
 * a set Option holding null.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model {
    /// <summary>
    /// A Json serializer for TranslationBlock
    /// </summary>
    public class TranslationBlockJsonConverter : JsonConverter<TranslationBlock> {
        /// <summary>
        /// Deserializes json to <see cref="TranslationBlock"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override TranslationBlock Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop compares against it to find this value's own
            // closing token and its direct properties, ignoring anything nested deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already sit on the opening token; a bare string, number or null here
            // throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> title = default;
            Option<string> subtitle = default;

            while (utf8JsonReader.Read())
            {
                // Stops only at the matching EndObject; the EndObject of a nested object has a
                // greater depth and does not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys exactly one level below the start are read. With the object at depth
                // 0, "title" at depth 1 is read, but a "title" inside an unknown property's nested
                // object sits at depth 2 and is skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token, so the switch reads the value rather than the
                    // key.
                    utf8JsonReader.Read();
                    
                    switch (propertyName)
                    {
                        case "title":
                            // GetString returns null for a JSON null, so "title": null still
                            // produces a set Option holding null. A number or other non-string
                            // value makes GetString throw InvalidOperationException.
                            title = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "subtitle":
                            subtitle = new Option<string>(utf8JsonReader.GetString());
                            break;
                        // Unknown keys are ignored; later loop iterations step over their value
                        // tokens.
                        default:
                            break;
                    }
                }
            }

            // A property missing from the JSON is passed as the default Option, the same as
            // leaving out that constructor argument.
            return new TranslationBlock(title, subtitle);
        }
        
        /// <summary>
        /// Serializes json to <see cref="TranslationBlock"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="translationBlock"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            TranslationBlock translationBlock,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Write supplies the braces and WriteProperties writes only members, so a caller using
            // WriteProperties directly must already have an object open.
            WriteProperties(writer, translationBlock, jsonSerializerOptions);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="TranslationBlock"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="translationBlock"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            TranslationBlock translationBlock,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // An unset Option leaves the key out entirely; a set Option holding null writes
            // "title": null.
            if (translationBlock.TitleOption.IsSet)
                if (translationBlock.TitleOption.Value != null)
                    writer.WriteString("title", translationBlock.Title);
                else
                    writer.WriteNull("title");

            if (translationBlock.SubtitleOption.IsSet)
                if (translationBlock.SubtitleOption.Value != null)
                    writer.WriteString("subtitle", translationBlock.Subtitle);
                else
                    writer.WriteNull("subtitle");
        }
    }
}
