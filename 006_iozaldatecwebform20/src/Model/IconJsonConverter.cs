/*
 * Converts Icon to and from JSON, reading the info and loading strings into Options and writing
 * back only those that are set. Read records a property whenever it appears, even with JSON null,
 * so the null is kept as a set option. WriteProperties then writes it back as an explicit null,
 * while an absent property stays absent. Unknown or nested properties are skipped by comparing
 * depths with the opening token.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Icon" />
    /// </summary>
    public class IconJsonConverter : JsonConverter<Icon>
    {
        /// <summary>
        /// The Read method.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override Icon Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth and type of the opening token together identify the closing token that ends
            // the loop and which property names are direct members.
            var startingDepth = utf8JsonReader.CurrentDepth;

            // A scalar or null token at the start is rejected with a JsonException before anything
            // is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            io.zaldatec.common.Client.Option<string> info = default;
            io.zaldatec.common.Client.Option<string> loading = default;

            while (utf8JsonReader.Read())
            {
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && startingDepth == utf8JsonReader.CurrentDepth)
                || (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && startingDepth == utf8JsonReader.CurrentDepth))
                {
                    break;
                }

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && startingDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "info":
                            // GetString returns null for a JSON null, and that null is stored as a
                            // set option; the ! operator performs no check at run time. A number
                            // or boolean value makes GetString throw InvalidOperationException.
                            // "loading" is read the same way, and a repeated name keeps its last
                            // value.
                            info = new io.zaldatec.common.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "loading":
                            loading = new io.zaldatec.common.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unrecognised names are ignored, so they do not survive a read followed
                        // by a write.
                        default:
                            break;
                    }
                }
            }

            // Both options go to the constructor exactly as read, unset ones included.
            return new Icon(info, loading);
        }

        /// <summary>
        /// The Write method.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="icon"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            Icon icon,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, icon, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The Write properties method.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="icon"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            Icon icon,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The else pairs with the inner if: an unset option writes nothing, a set option
            // holding null writes "info": null, and otherwise the string is written.
            if (icon.InfoOption.IsSet)
                if (icon.InfoOption.Value != null)
                    writer.WriteString("info", icon.Info);
                else
                    writer.WriteNull("info");

            if (icon.LoadingOption.IsSet)
                if (icon.LoadingOption.Value != null)
                    writer.WriteString("loading", icon.Loading);
                else
                    writer.WriteNull("loading");
        }
    }
}
