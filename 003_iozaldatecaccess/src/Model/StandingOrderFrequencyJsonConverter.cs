using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model;

    /// <summary>
    /// A converter for StandingOrderFrequency
    /// </summary>
    public class StandingOrderFrequencyJsonConverter : JsonConverter<StandingOrderFrequency>
    {
        /// <summary>
        /// Returns a StandingOrderFrequency from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override StandingOrderFrequency Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A non-string token makes GetString throw; a JSON null yields a null raw value.
            string? rawValue = reader.GetString();

            StandingOrderFrequency? value = rawValue is not null ? StandingOrderFrequencyValueConverter.FromStringOrDefault(rawValue) : null;
            if (value is not null)
                return value.Value;

            // Null and unknown codes both fail as JsonException.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the StandingOrderFrequency as JSON
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="standingOrderFrequency"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, StandingOrderFrequency standingOrderFrequency, JsonSerializerOptions options)
        {
            // Writes the code from ToJsonValue, not the enum name, so FromStringOrDefault
            // reads it back.
            writer.WriteStringValue(StandingOrderFrequencyValueConverter.ToJsonValue(standingOrderFrequency));
        }
    }
