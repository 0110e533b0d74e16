using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="DirectDebitSequenceType"/>
    /// </summary>
    public class DirectDebitSequenceTypeJsonConverter : JsonConverter<DirectDebitSequenceType>
    {
        /// <summary>
        /// Returns a DirectDebitSequenceType from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override DirectDebitSequenceType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null or an unknown code ends in JsonException, because FromStringOrDefault
            // returns null for any string it does not match.
            string? rawValue = reader.GetString();
            if (rawValue != null && DirectDebitSequenceTypeValueConverter.FromStringOrDefault(rawValue) is DirectDebitSequenceType result)
				return result;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the DirectDebitSequenceType to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="directDebitSequenceType"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, DirectDebitSequenceType directDebitSequenceType, JsonSerializerOptions options)
        {
            // The enum's ToString name is written rather than ToJsonValue, so this relies on the
            // member names matching the codes.
            writer.WriteStringValue(directDebitSequenceType.ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="DirectDebitSequenceType?"/>
    /// </summary>
    public class DirectDebitSequenceTypeNullableJsonConverter : JsonConverter<DirectDebitSequenceType?>
    {
        /// <summary>
        /// Returns a DirectDebitSequenceType? from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override DirectDebitSequenceType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Even for the nullable type, a JSON null is rejected here instead of being returned
            // as null.
            string? rawValue = reader.GetString();
            if (rawValue != null && DirectDebitSequenceTypeValueConverter.FromStringOrDefault(rawValue) is DirectDebitSequenceType result)
				return result;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the DirectDebitSequenceType? to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="directDebitSequenceType"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, DirectDebitSequenceType? directDebitSequenceType, JsonSerializerOptions options)
        {
            // A null value is written as the string "null", not as a JSON null literal.
            writer.WriteStringValue(directDebitSequenceType?.ToString() ?? "null");
        }
    }
}
