/*
 * Represents an item with a numeric id and a text name, and converts it to and from a JSON object
 * with the keys "id" and "name". Reading walks the current object and pulls out the two top-level
 * values, then requires both to be present and non-null before calling the constructor. Writing
 * wraps WriteProperties, which emits the number and then the string, inside an object.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Label
    /// </summary>
    [JsonConverter(typeof(LabelJsonConverter))]
    public class Label
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Label" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="name">name (required).</param>
        [JsonConstructor]
        public Label(long id, string name)
        {
            // Neither argument is checked here; a null name is only rejected when the converter
            // reads or writes.
            Id = id;
            Name = name;
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="Label" />
    /// </summary>
    public class LabelJsonConverter : JsonConverter<Label>
    {
        /// <summary>
        /// Deserializes json to <see cref="Label" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override Label Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Starting depth, used to find this object's own closing brace and its own property
            // names while passing over those of nested objects.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both stay at their default until their keys are seen; the checks after the loop use
            // that to tell an absent key from a null value.
            Option<long?> id = default;
            Option<string?> name = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start count, so in
                // {"id":1,"name":"a","x":{"id":2}} the nested id is ignored and id stays 1.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null id is skipped and later reported as missing; GetInt64
                            // throws for a string, a fractional number or one outside the long
                            // range.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                id = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "name":
                            // Unlike id, a JSON null here sets the option to a null value, so it
                            // fails the later not-nullable check instead of the required check;
                            // GetString throws on a number or other non-string token.
                            name = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence checks run before both null checks, so for {"name":null} the missing id is
            // reported before the null name.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class Label.", nameof(id));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class Label.", nameof(name));

            if (id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class Label.");

            if (name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class Label.");

            // The double unwrap takes the long out of the nullable held by the option; the checks
            // above guarantee both values are non-null.
            return new Label(id.Value!.Value!, name.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="Label" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="label"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Label label, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, label, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Label" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="label"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Label label, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only name needs a guard because id is a non-nullable long; the check runs before
            // either property is written.
            if (label.Name == null)
                throw new ArgumentNullException(nameof(label.Name), "Property is required for class Label.");

            // Properties come out in the order id then name, matching the keys Read looks for.
            writer.WriteNumber("id", label.Id);

            writer.WriteString("name", label.Name);
        }
    }
}
