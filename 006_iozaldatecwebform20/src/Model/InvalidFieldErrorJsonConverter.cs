/*
 * Converts an invalid-field error, a field name paired with a message, to and from a JSON object
 * with the properties field and message. Read collects the object's direct properties into Option
 * values and ignores unknown ones. It throws when either property is missing or null. Write emits
 * an object whose body comes from WriteProperties, which demands both strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="InvalidFieldError" />
    /// </summary>
    public class InvalidFieldErrorJsonConverter : JsonConverter<InvalidFieldError>
    {
        /// <summary>
        /// Deserializes json to <see cref="InvalidFieldError" />
        /// </summary>
        public override InvalidFieldError Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's end token returns to this depth and its own property names sit one
            // level deeper, so tokens of nested values are told apart.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Unset by default; IsSet later separates an absent property from one given as null.
            Option<string?> field = default;
            Option<string?> message = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names deeper than one level belong to nested values and are skipped, as are
                // their other tokens.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances to the value token; a non-string value makes GetString below throw,
                    // while a JSON null yields null.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "field":
                            field = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "message":
                            message = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // An absent property throws ArgumentException naming it; for example {"message":"m"}
            // fails on field.
            if (!field.IsSet)
                throw new ArgumentException("Property is required for class InvalidFieldError.", nameof(field));

            if (!message.IsSet)
                throw new ArgumentException("Property is required for class InvalidFieldError.", nameof(message));

            // A property given as null, such as {"field":null,"message":"m"}, fails here instead.
            if (field.IsSet && field.Value == null)
                throw new ArgumentNullException(nameof(field), "Property is not nullable for class InvalidFieldError.");

            if (message.IsSet && message.Value == null)
                throw new ArgumentNullException(nameof(message), "Property is not nullable for class InvalidFieldError.");

            // Both strings were checked above, so the forgiving operators only quiet nullable
            // warnings.
            return new InvalidFieldError(field.Value!, message.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="InvalidFieldError" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, InvalidFieldError invalidFieldError, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds the object braces around WriteProperties, which can also be called alone
            // to add these properties to another object.
            writer.WriteStartObject();

            WriteProperties(writer, invalidFieldError, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="InvalidFieldError" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, InvalidFieldError invalidFieldError, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before anything is written, so a null field or message throws with
            // the object from Write already open.
            if (invalidFieldError.Field == null)
                throw new ArgumentNullException(nameof(invalidFieldError.Field), "Property is required for class InvalidFieldError.");

            if (invalidFieldError.Message == null)
                throw new ArgumentNullException(nameof(invalidFieldError.Message), "Property is required for class InvalidFieldError.");

            // Written in fixed order: field, then message.
            writer.WriteString("field", invalidFieldError.Field);
            writer.WriteString("message", invalidFieldError.Message);
        }
    }
}
