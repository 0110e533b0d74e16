using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="BgStandingOrderFrequency?" />
    /// </summary>
    public class BgStandingOrderFrequencyNullableJsonConverter : JsonConverter<BgStandingOrderFrequency?>
    {
        /// <summary>
        /// Returns a BgStandingOrderFrequency from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override BgStandingOrderFrequency? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString returns null for a JSON null token and throws InvalidOperationException
            // for a number, object or array token.
            string? rawValue = reader.GetString();

            var result = rawValue == null
                ? default
                : BgStandingOrderFrequencyValueConverter.FromStringOrDefault(rawValue);

            // A JSON null and text that FromStringOrDefault does not recognize both arrive here as
            // null and both end in JsonException, so Read never returns null.
            if (result != null)
                return result.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the BgStandingOrderFrequency as a JSON string
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bgStandingOrderFrequency"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, BgStandingOrderFrequency? bgStandingOrderFrequency, JsonSerializerOptions options)
        {
            writer.WriteStringValue(bgStandingOrderFrequency.HasValue ? BgStandingOrderFrequencyValueConverter.ToJsonValue(bgStandingOrderFrequency.Value) : "null");
        }
    }
}
