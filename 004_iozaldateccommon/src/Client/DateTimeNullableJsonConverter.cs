using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A Json converter for type <see cref="DateTime?"/>
    /// </summary>
    public class DateTimeNullableJsonConverter : JsonConverter<DateTime?>
    {
        /// <summary>
        /// Returns a <see cref="DateTime?"/> converted from the Json value.
        /// </summary>
        public override DateTime? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string value = reader.GetString()!;
            foreach (string format in DateTimeJsonConverter.Formats)
            {
                if (DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out DateTime result))
                    return result;
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes a <see cref="DateTime?"/> as a Json value.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, DateTime? dateTimeValue, JsonSerializerOptions options)
        {
            if (dateTimeValue == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(dateTimeValue.Value.ToString(DateTimeJsonConverter.Formats[0], CultureInfo.InvariantCulture));
        }

    }
}
