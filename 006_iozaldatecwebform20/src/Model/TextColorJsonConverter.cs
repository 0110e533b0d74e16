/*
 * Reads and writes the TextColor styling object as JSON, keeping track of whether each of its two
 * colors was sent at all. Read records primary and secondary as set only when they appear, and
 * Write emits only the set ones. An absent color therefore stays absent across a round trip, and a
 * JSON null stays null.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json Converter for the <see cref="TextColor" /> type.
    /// </summary>
    public class TextColorJsonConverter : JsonConverter<TextColor>
    {
        /// <summary>
        /// Deserializes json to <see cref="TextColor" />
        /// </summary>
        public override TextColor Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> primary = default;
            Option<string?> secondary = default;

            // No property is required, so an empty object {} yields a TextColor with both options
            // unset.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "primary":
                            // A JSON null gives GetString null, which is stored as a set Option
                            // holding null; a number or other non-string token makes GetString
                            // throw InvalidOperationException. No hex pattern check runs here, so
                            // a value like "red" is kept until TextColor's Validate flags it.
                            primary = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "secondary":
                            secondary = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }


            return new TextColor(primary, secondary);
        }

        /// <summary>
        /// Serializes a <see cref="TextColor" /> using default (de)serialization logic.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, TextColor textColor, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, textColor, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of a <see cref="TextColor" /> using a provided Utf8JsonWriter.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, TextColor textColor, JsonSerializerOptions jsonSerializerOptions)
        {
            // Unset options are omitted, and set ones are written as the string or as JSON null.
            // For example, new TextColor(primary: new Option<string?>("#F0F0F0")) writes
            // {"primary":"#F0F0F0"} with no secondary key.
            if (textColor.PrimaryOption.IsSet)
            {
                if (textColor.PrimaryOption.Value != null)
                    writer.WriteString("primary", textColor.Primary);
                else
                    writer.WriteNull("primary");
            }
            if (textColor.SecondaryOption.IsSet)
            {
                if (textColor.SecondaryOption.Value != null)
                    writer.WriteString("secondary", textColor.Secondary);
                else
                    writer.WriteNull("secondary");
            }
        }
    }
}
