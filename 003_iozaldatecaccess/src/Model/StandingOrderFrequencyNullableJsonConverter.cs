using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model;

    /// <summary>
    /// A converter for nullable StandingOrderFrequency
    /// </summary>
    public class StandingOrderFrequencyNullableJsonConverter : JsonConverter<StandingOrderFrequency?>
    {
        /// <summary>
        /// Returns a StandingOrderFrequency? from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override StandingOrderFrequency? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null makes rawValue null and so throws below; this reader never returns null.
            string? rawValue = reader.GetString();

            StandingOrderFrequency? value = rawValue is not null ? StandingOrderFrequencyValueConverter.FromStringOrDefault(rawValue) : null;
            if (value is not null)
                return new StandingOrderFrequency?(value.Value);

            throw new JsonException();
        }

        /// <summary>
        /// Writes the StandingOrderFrequency? as JSON
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="standingOrderFrequency"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, StandingOrderFrequency? standingOrderFrequency, JsonSerializerOptions options)
        {
            // A null value is written as the string "null", not a JSON null; a set value as its
            // code from ToJsonValue.
            writer.WriteStringValue(standingOrderFrequency.HasValue ? StandingOrderFrequencyValueConverter.ToJsonValue(standingOrderFrequency.Value) : "null");
        }
    }
