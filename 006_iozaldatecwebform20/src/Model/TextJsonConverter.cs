/*
 * Reads and writes the Text styling object, whose single fontFamily property is tracked as sent or
 * not sent. Read stores the value only if the property appears, and Write emits it only when set.
 * So {} round-trips to {}, and {"fontFamily": null} round-trips to the same null.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json Converter for the <see cref="Text" /> type.
    /// </summary>
    public class TextJsonConverter : JsonConverter<Text>
    {
        /// <summary>
        /// Deserializes json to <see cref="Text" />
        /// </summary>
        public override Text Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays unset unless a fontFamily property is met at the top level of this object;
            // names inside nested values are skipped by the depth check below.
            Option<string?> fontFamily = default;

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
                        case "fontFamily":
                            // The 1 to 512 length limits of Text are not checked here; a value
                            // such as "" is kept, and only Text's Validate reports it. A
                            // non-string token makes GetString throw InvalidOperationException.
                            fontFamily = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }


            return new Text(fontFamily);
        }

        /// <summary>
        /// Serializes a <see cref="Text" /> using default (de)serialization logic.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, Text text, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, text, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of a <see cref="Text" /> using a provided Utf8JsonWriter.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, Text text, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes the pair alone, without braces, so when it is called directly
            // the caller must already have an object open.
            if (text.FontFamilyOption.IsSet)
            {
                if (text.FontFamilyOption.Value != null)
                    writer.WriteString("fontFamily", text.FontFamily);
                else
                    writer.WriteNull("fontFamily");
            }
        }
    }
}
