using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A Json converter for nullable <see cref="DateOnly"/>
    /// </summary>
    public class DateOnlyNullableJsonConverter : JsonConverter<DateOnly?>
    {
        /// <summary>
        /// The quoted dashes make the separator literal regardless of culture.
        /// </summary>
        public static string[] Formats { get; } =
        [
            "yyyy'-'MM'-'dd",
            "yyyyMMdd"
        ];

        /// <summary>
        /// Returns a <see cref="DateOnly"/> converted from the Json value.
        /// </summary>
        public override DateOnly? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null maps to a null value, unlike the non-nullable converter.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string value = reader.GetString()!;
            foreach (var format in Formats)
            {
                if (DateOnly.TryParseExact(value, format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateOnly result))
                    return result;
            }

            // Text that matches neither format throws NotSupportedException rather than
            // JsonException.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Writes a <see cref="DateOnly"/> as a Json value.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, DateOnly? dateOnlyValue, JsonSerializerOptions options)
        {
            // A null value is written as a JSON null token.
            if (dateOnlyValue == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStringValue(dateOnlyValue.Value.ToString("yyyy'-'MM'-'dd", System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
