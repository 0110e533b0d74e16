/*
 * Reads a Color from JSON by walking tokens from the opening token to its matching end. It
 * collects "brand", "secondary" and "text" from the top level only and passes them to the Color
 * constructor as Options. "text" is handed to JsonSerializer with the caller's options, so
 * whatever handling those options give TextColor applies. Write wraps WriteProperties in an
 * object. WriteProperties emits a field only when its Option is set, and writes JSON null for a
 * field that is set but null.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Color" />
    /// </summary>
    public class ColorJsonConverter : JsonConverter<Color>
    {
        /// <summary>
        /// Deserializes json to <see cref="Color" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override Color Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used to recognise both the matching end token and the
            // object's direct property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Input must start with an object or an array; a scalar or null token throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            io.zaldatec.common.Client.Option<string> brand = default;
            io.zaldatec.common.Client.Option<string> secondary = default;
            io.zaldatec.common.Client.Option<TextColor> text = default;

            while (utf8JsonReader.Read())
            {
                // Breaking on the end token at the starting depth leaves the reader on that token,
                // as a converter's Read must.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // If the input is an array, no property name can appear at depth + 1, so the loop
                // only runs to the closing bracket and every field stays default.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start count. With the object at depth 0, "brand"
                // at depth 1 is read, while a "brand" inside a nested object at depth 2 is
                // skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "brand":
                            brand = new io.zaldatec.common.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "secondary":
                            secondary = new io.zaldatec.common.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "text":
                            // A JSON null for "text" is skipped, so text stays a default Option
                            // instead of holding a deserialized null.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                text = new io.zaldatec.common.Client.Option<TextColor>(JsonSerializer.Deserialize<TextColor>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Any of the three properties missing from the input reaches the constructor as a
            // default Option.
            return new Color(brand, secondary, text);
        }

        /// <summary>
        /// Serializes a <see cref="Color" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="color"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Color color, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, color, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="Color" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="color"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Color color, JsonSerializerOptions jsonSerializerOptions)
        {

            // Unset fields are omitted from the output entirely, keeping "not given" apart from an
            // explicit null.
            if (color.BrandOption.IsSet)
            {
                if (color.BrandOption.Value != null)
                    writer.WriteString("brand", color.Brand);
                else
                    writer.WriteNull("brand");
            }

            if (color.SecondaryOption.IsSet)
            {
                if (color.SecondaryOption.Value != null)
                    writer.WriteString("secondary", color.Secondary);
                else
                    writer.WriteNull("secondary");
            }

            if (color.TextOption.IsSet)
            {
                if (color.TextOption.Value != null)
                {
                    writer.WritePropertyName("text");
                    // Delegates to the serializer with the same options, so TextColor is written
                    // by whatever those options supply for it.
                    JsonSerializer.Serialize(writer, color.Text, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("text");
            }
        }
    }
}
