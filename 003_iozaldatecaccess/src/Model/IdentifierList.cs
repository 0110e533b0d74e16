/*
 * Holds a list of long identifiers serialized under the key "identifiers" and supplies the
 * System.Text.Json converter that the class attribute points to. On read the converter scans the
 * one object it is positioned on, collects the top-level "identifiers" value, and constructs the
 * instance only once that value is known to be present and non-null. On write it opens an object,
 * lets WriteProperties emit the single property, and closes it.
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
    /// IdentifierList
    /// </summary>
    [JsonConverter(typeof(IdentifierListJsonConverter))]
    public class IdentifierList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IdentifierList" /> class.
        /// </summary>
        /// <param name="identifiers">identifiers (required).</param>
        [JsonConstructor]
        public IdentifierList(List<long> identifiers)
        {
            // The list reference is stored as passed, with no null check here; the public setter
            // can also replace it later, so the null guard sits in WriteProperties.
            Identifiers = identifiers;
        }

        /// <summary>
        /// Gets or sets the Identifiers
        /// </summary>
        [JsonPropertyName("identifiers")]
        public List<long> Identifiers { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="IdentifierList" />
    /// </summary>
    public class IdentifierListJsonConverter : JsonConverter<IdentifierList>
    {
        /// <summary>
        /// Deserializes json to <see cref="IdentifierList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override IdentifierList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Captured before the loop: end tokens are honoured only at this depth and property
            // names only one level below it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must sit on the value's opening token; anything else, such as a bare
            // number, throws JsonException before any token is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<long>?> identifiers = default;

            // Trace for {"identifiers":[5,7],"meta":{"identifiers":[]}}: the first name is one
            // level below the start and is read; the nested one is two levels down, fails the
            // depth test and is skipped, so the result holds [5,7].
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances onto the value token so the switch can test it for null and
                    // deserialize it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "identifiers":
                            // A null value leaves the option at its default, which surfaces as the
                            // missing-property exception; Deserialize reads up to the matching
                            // closing bracket so the loop resumes after the list. A repeated key
                            // is read again, so the last occurrence wins.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                identifiers = new Option<List<long>?>(JsonSerializer.Deserialize<List<long>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored; the tokens of their values are passed over by
                        // later iterations because none is a property name at the tested depth.
                        default:
                            break;
                    }
                }
            }

            // Required and nullability checks run only after the closing token, raising
            // ArgumentException and ArgumentNullException rather than JsonException.
            if (!identifiers.IsSet)
                throw new ArgumentException("Property is required for class IdentifierList.", nameof(identifiers));

            if (identifiers.Value == null)
                throw new ArgumentNullException(nameof(identifiers), "Property is not nullable for class IdentifierList.");

            return new IdentifierList(identifiers.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="IdentifierList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identifierList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IdentifierList identifierList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, identifierList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="IdentifierList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identifierList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IdentifierList identifierList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before the property name is written, so a null list throws without leaving a
            // name with no value.
            if (identifierList.Identifiers == null)
                throw new ArgumentNullException(nameof(identifierList.Identifiers), "Property is required for class IdentifierList.");

            writer.WritePropertyName("identifiers");
            // Elements go through the caller's options, so converters registered there apply to
            // each long.
            JsonSerializer.Serialize(writer, identifierList.Identifiers, jsonSerializerOptions);
        }
    }
}
