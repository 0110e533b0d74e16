/*
 * Converts TppAuthenticationGroup to and from a JSON object with a numeric id and a string name.
 * Read walks the keys of one object, requires both keys with non-null values, and passes them to
 * the constructor. Write rejects a null Name and then writes both members.
 */
using System;

using System.Text.Json;
using System.Text.Json.Serialization;

using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{ 
    /// <summary>
    /// A Json converter for type <see cref="TppAuthenticationGroup" />
    /// </summary>
    public class TppAuthenticationGroupJsonConverter : JsonConverter<TppAuthenticationGroup>
    {
        /// <summary>
        /// Deserializes json to <see cref="TppAuthenticationGroup" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override TppAuthenticationGroup Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. It marks the matching end token and limits key handling
            // to this object's own keys.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any start token other than an object or array is rejected with JsonException before
            // reading further.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<long?> id = default;
            Option<string?> name = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys at other depths, such as those inside a nested object value, are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A null id is not stored, so "id": null is reported by the "required"
                            // check below as if the key were missing.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            // GetInt64 throws for a fractional or out-of-range number, or for a
                            // string token.
                            id = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "name":
                            // A null name is stored as set with a null value and later fails the
                            // not-nullable check.
                            name = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            // Keys other than id and name are ignored.
                            break;
                    }
                }
            }

            // Both keys are mandatory. If either is absent, ArgumentException names it, with id
            // checked first.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class TppAuthenticationGroup.", nameof(id));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class TppAuthenticationGroup.", nameof(name));

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class TppAuthenticationGroup.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class TppAuthenticationGroup.");


            // id.Value is a long? shown to be non-null above, so its inner Value gives the plain
            // long for the constructor.
            return new TppAuthenticationGroup(id.Value!.Value!, name.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="TppAuthenticationGroup" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="tppAuthenticationGroup"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, TppAuthenticationGroup tppAuthenticationGroup, JsonSerializerOptions jsonSerializerOptions)
        {            
            writer.WriteStartObject();

            WriteProperties(writer, tppAuthenticationGroup, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="TppAuthenticationGroup" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="tppAuthenticationGroup"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, TppAuthenticationGroup tppAuthenticationGroup, JsonSerializerOptions jsonSerializerOptions)
        {
            // Name is checked before anything is written; Id is a long and cannot be null.
            if (tppAuthenticationGroup.Name == null)
                throw new ArgumentNullException(nameof(tppAuthenticationGroup.Name), "Property is required for class TppAuthenticationGroup.");

            // id is written as a JSON number and name as a string, in that order.
            writer.WriteNumber("id", tppAuthenticationGroup.Id);

            writer.WriteString("name", tppAuthenticationGroup.Name);
        }
    }
}
