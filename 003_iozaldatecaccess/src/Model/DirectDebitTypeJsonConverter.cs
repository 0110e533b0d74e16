using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="DirectDebitType"/>
    /// </summary>
    public class DirectDebitTypeJsonConverter : JsonConverter<DirectDebitType>
    {
        /// <summary>
        /// Returns a DirectDebitType from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override DirectDebitType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null or any code other than B2B or BASIC ends in JsonException.
            string? rawValue = reader.GetString();
            if (rawValue != null && DirectDebitTypeValueConverter.FromStringOrDefault(rawValue) is DirectDebitType result)
				return result;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the DirectDebitType to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="directDebitType"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, DirectDebitType directDebitType, JsonSerializerOptions options)
        {
            // The member name is written as the code, which works because each name equals its
            // code.
            writer.WriteStringValue(directDebitType.ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="DirectDebitType?"/>
    /// </summary>
    public class DirectDebitTypeNullableJsonConverter : JsonConverter<DirectDebitType?>
    {
        /// <summary>
        /// Returns a DirectDebitType? from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override DirectDebitType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null is rejected here as well, even though the target type is nullable.
            string? rawValue = reader.GetString();
            if (rawValue != null && DirectDebitTypeValueConverter.FromStringOrDefault(rawValue) is DirectDebitType result)
				return result;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the DirectDebitType? to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="directDebitType"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, DirectDebitType? directDebitType, JsonSerializerOptions options)
        {
            // A null value is written as the text "null" rather than a JSON null literal.
            writer.WriteStringValue(directDebitType?.ToString() ?? "null");
        }
    }
}
