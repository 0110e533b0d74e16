using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Aspect
    /// </summary>
    public class Aspect : IValidatableObject
    {        
        /// <summary>
        /// Initializes a new instance of the <see cref="Aspect" /> class.
        /// </summary>
        [JsonConstructor]
        public Aspect(Option<Color> colorScheme = default, Option<Text> text = default, Option<string> theme = default)
        {
            // Each option keeps whether the field was given, so an absent field is omitted on
            // write while an explicit null is written as null.
            ColorSchemeOption = colorScheme;
            TextOption = text;
            ThemeOption = theme;
        }
        
        /// <summary>
        /// Used to track the state of ColorScheme
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Color> ColorSchemeOption { get; private set; }

        /// <summary>
        /// Gets or Sets ColorScheme
        /// </summary>
        [JsonPropertyName("colorScheme")]
        public Color ColorScheme { get { return this.ColorSchemeOption; } set { this.ColorSchemeOption = new Option<Color>(value); } }

        /// <summary>
        /// Used to track the state of Text
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Text> TextOption { get; private set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public Text Text { get { return this.TextOption; } set { this.TextOption = new Option<Text>(value); } }

        /// <summary>
        /// Used to track the state of Theme
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ThemeOption { get; private set; }

        /// <summary>
        /// The optional color theme of the WebForm. Will use default theme if omitted.
        /// </summary>
        /// <value>The optional color theme of the WebForm. Will use default theme if omitted.</value>
        [JsonPropertyName("theme")]
        public string Theme { get { return this.ThemeOption; } set { this.ThemeOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Aspect {\n");
            sb.Append("  ColorScheme: ").Append(ColorScheme).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
            sb.Append("  Theme: ").Append(Theme).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Theme (string) maxLength
            if(this.Theme != null && this.Theme.Length > 32)
            {
                // Only lengths up to 32 pass this check; the message says "less than" but 32
                // itself is allowed.
                yield return new ValidationResult("Invalid value for Theme, length must be less than 32.", new [] { "Theme" });
            }

            // Theme (string) minLength
            if(this.Theme != null && this.Theme.Length < 1)
            {
                // Blocks an empty string; a theme of one character passes.
                yield return new ValidationResult("Invalid value for Theme, length must be greater than 1.", new [] { "Theme" });
            }

            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type `Aspect&#x60;
    /// </summary>
    public class AspectJsonConverter : JsonConverter<Aspect>
    {
        /// <summary>
        /// Deserializes json to `Aspect`
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns>An `Aspect`</returns>
        public override Aspect Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            var currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // These locals stay unset unless the JSON contains the field, which carries the
            // absent-or-present difference into the constructor.
            Option<Color?> colorScheme = default;
            Option<Text?> customText = default;
            Option<string?> theme = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the property's value, so each case reads the value token, not the
                    // name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "colorScheme":
                            // A null colorScheme or text is treated as absent and the option stays
                            // unset, so writing back omits the field instead of writing null.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // Nested objects go through the serializer with the same options, so
                            // converters registered there apply to Color and Text.
                            colorScheme = new Option<Color?>(JsonSerializer.Deserialize<Color>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "text":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            customText = new Option<Text?>(JsonSerializer.Deserialize<Text>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "theme":
                            // Unlike the other fields, a null theme is kept as a set option
                            // holding null and is written back as an explicit null.
                            theme = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Aspect has no required fields, so an empty object gives an instance with all three
            // options unset.
            return new Aspect(colorScheme, customText, theme);
        }

        /// <summary>
        /// Serializes an `Aspect`
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="aspect"></param> 
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            Aspect aspect, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, aspect, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type `Aspect`
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="aspect"></param> 
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            Aspect aspect, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // An unset option writes nothing; a set option holding null writes an explicit null.
            if(aspect.ColorSchemeOption.IsSet)
            {
                if (aspect.ColorSchemeOption.Value != null)
                {
                    writer.WritePropertyName("colorScheme");
                    JsonSerializer.Serialize(writer, aspect.ColorScheme, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("colorScheme");
            }
            if(aspect.TextOption.IsSet)
            {
                if (aspect.TextOption.Value != null)
                {
                    writer.WritePropertyName("text");
                    JsonSerializer.Serialize(writer, aspect.Text, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("text");
            }
            // Same rule for theme: set and null writes null, unset writes nothing.
            if(aspect.ThemeOption.IsSet)
                if (aspect.ThemeOption.Value != null)
                    writer.WriteString("theme", aspect.Theme);
                else
                    writer.WriteNull("theme");
        }
    }
}
