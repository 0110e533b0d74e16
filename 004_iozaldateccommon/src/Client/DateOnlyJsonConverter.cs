using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A Json converter for type <see cref="DateOnly"/>
    /// </summary>
    public class DateOnlyJsonConverter : JsonConverter<DateOnly>
    {
        /// <summary>
        /// Tried in order and the first exact match wins: a dashed date or the same eight digits
        /// without separators.
        /// </summary>
        public static string[] Formats { get; } =
        [
            "yyyy-MM-dd",
            "yyyyMMdd"
        ];

        /// <summary>
        /// Returns a <see cref="DateOnly"/> converted from the Json value.
        /// </summary>
        public override DateOnly Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null is rejected with NotSupportedException rather than JsonException.
            if (reader.TokenType == JsonTokenType.Null)
                throw new NotSupportedException();

            string value = reader.GetString()!;
            foreach (string format in Formats)
            {
                // Invariant culture and exact formats, so any extra text such as a time part fails
                // to parse.
                if (DateOnly.TryParseExact(value, format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateOnly result))
                    return result;
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes a <see cref="DateOnly"/> as a Json value.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, DateOnly dateOnlyValue, JsonSerializerOptions options)
        {
            // Always writes the dashed form, so compact input comes back out dashed.
            writer.WriteStringValue(dateOnlyValue.ToString("yyyy'-'MM'-'dd", System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
