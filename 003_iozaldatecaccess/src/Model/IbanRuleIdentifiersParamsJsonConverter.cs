/*
 * Converts between JSON and IbanRuleIdentifiersParams, whose only content is a list of long
 * identifiers under the key "ids". Read walks the tokens of the one object the reader sits on and
 * picks out the top-level "ids" value. It builds the instance only after checking that the value
 * was present and non-null. Write opens an object, lets WriteProperties emit the single property,
 * and closes the object; WriteProperties is public and writes no braces, so a caller using it
 * alone must already have an object open on the writer.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="IbanRuleIdentifiersParams" />
    /// </summary>
    public class IbanRuleIdentifiersParamsJsonConverter : JsonConverter<IbanRuleIdentifiersParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="IbanRuleIdentifiersParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override IbanRuleIdentifiersParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the loop compares against it so that closing brackets
            // and property names of nested values are not taken for this object's own.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<long>?> ids = default;

            while (utf8JsonReader.Read())
            {
                // An array start is accepted too, but array elements put any property names two
                // levels down, so an array input never sets ids and ends in the required-property
                // exception.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start count: in
                // {"ids":[1,2],"x":{"ids":[3]}} the inner "ids" is two levels down, fails this
                // test and is ignored, so ids becomes [1,2].
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, which the switch then tests and
                    // reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "ids":
                            // A JSON null leaves ids unset, so it is reported by the
                            // missing-property check rather than the nullability check;
                            // Deserialize consumes the whole array, leaving the reader on its
                            // closing bracket.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                ids = new Option<List<long>?>(JsonSerializer.Deserialize<List<long>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Both checks run only after the closing token is reached and raise ArgumentException
            // types rather than JsonException.
            if (!ids.IsSet)
                throw new ArgumentException("Property is required for class IbanRuleIdentifiersParams.", nameof(ids));

            if (ids.Value == null)
                throw new ArgumentNullException(nameof(ids), "Property is not nullable for class IbanRuleIdentifiersParams.");

            return new IbanRuleIdentifiersParams(ids.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="IbanRuleIdentifiersParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanRuleIdentifiersParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IbanRuleIdentifiersParams ibanRuleIdentifiersParams, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, ibanRuleIdentifiersParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="IbanRuleIdentifiersParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanRuleIdentifiersParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IbanRuleIdentifiersParams ibanRuleIdentifiersParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Validated before the name is written, so a null list throws without leaving a
            // property name with no value.
            if (ibanRuleIdentifiersParams.Ids == null)
                throw new ArgumentNullException(nameof(ibanRuleIdentifiersParams.Ids), "Property is required for class IbanRuleIdentifiersParams.");

            writer.WritePropertyName("ids");
            // Elements are written with the caller's options, so converters registered there apply
            // to the list.
            JsonSerializer.Serialize(writer, ibanRuleIdentifiersParams.Ids, jsonSerializerOptions);
        }
    }
}
