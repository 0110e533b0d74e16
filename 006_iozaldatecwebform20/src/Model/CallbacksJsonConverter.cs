/*
 * Converts Callbacks to and from JSON using the System.Text.Json reader and writer directly. Read
 * walks tokens up to the matching end token and picks up only the top-level "finalised" property,
 * which it passes to the Callbacks constructor as an Option. Write opens an object, lets
 * WriteProperties emit the field, and closes it. WriteProperties leaves out an unset field and
 * writes an explicit JSON null for one that is set with a null value.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Callbacks" />
    /// </summary>
    public class CallbacksJsonConverter : JsonConverter<Callbacks>
    {
        /// <summary>
        /// Deserializes json to <see cref="Callbacks" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override Callbacks Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the matching end token and the direct child property
            // names are both found by comparing against it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array may start a Callbacks; any other token, such as a bare
            // string or null, throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            io.zaldatec.common.Client.Option<string> finalised = default;

            while (utf8JsonReader.Read())
            {
                // Stopping on the end token at the starting depth leaves the reader on that token,
                // which is where the serializer expects it once a converter returns.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The object's own property names sit one level deeper, so with the object at
                // depth 0 "finalised" is at depth 1. A name inside a nested value, at depth 2, is
                // passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps from the property name to its value before the value is read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "finalised":
                            finalised = new io.zaldatec.common.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown properties are ignored, and the outer loop consumes their nested
                        // tokens.
                        default:
                            break;
                    }
                }
            }

            return new Callbacks(finalised);
        }

        /// <summary>
        /// Serializes a <see cref="Callbacks" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="callbacks"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Callbacks callbacks, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, callbacks, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="Callbacks" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="callbacks"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Callbacks callbacks, JsonSerializerOptions jsonSerializerOptions)
        {

            if (callbacks.FinalisedOption.IsSet)
                if (callbacks.FinalisedOption.Value != null)
                    writer.WriteString("finalised", callbacks.Finalised);
                else
                    writer.WriteNull("finalised");
        }
    }
}
