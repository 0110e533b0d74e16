using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A Json converter for type <see cref="DateTime"/>
    /// </summary>
    public class DateTimeJsonConverter : JsonConverter<DateTime>
    {
        /// <summary>
        /// Returns a <see cref="DateTime"/> converted from the Json value.
        /// </summary>
        public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.Null)
                throw new NotSupportedException();

            string value = reader.GetString()!;
            foreach (string format in Formats)
            {
                if (DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out DateTime result))
                    return result;
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes a <see cref="DateTime"/> as a Json value.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, DateTime dateTimeValue, JsonSerializerOptions options)
        {
            writer.WriteStringValue(dateTimeValue.ToString(Formats[0], CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Tried in order and the first exact match wins; the first is written.
        /// </summary>
        public static string[] Formats { get; } =
        [
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffK",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ssK",
            "yyyy'-'MM'-'dd HH':'mm':'ss'.'fff",
            "yyyy'-'MM'-'dd HH':'mm':'ss",
            "yyyy'-'MM'-'dd"
        ];
    }
}
