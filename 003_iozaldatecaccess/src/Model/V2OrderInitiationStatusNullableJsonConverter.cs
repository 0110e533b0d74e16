using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="V2OrderInitiationStatus?"/>
    /// </summary>
    public class V2OrderInitiationStatusNullableJsonConverter : JsonConverter<V2OrderInitiationStatus?>
    {
        /// <summary>
        /// Returns a <see cref="V2OrderInitiationStatus?"/> from the Json value
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override V2OrderInitiationStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => (reader.GetString() is string rawValue ? V2OrderInitiationStatusValueConverter.FromStringOrDefault(rawValue) : null) ?? throw new JsonException();

        /// <summary>
        /// Writes the Json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="v2OrderInitiationStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, V2OrderInitiationStatus? v2OrderInitiationStatus, JsonSerializerOptions options)
            => writer.WriteStringValue(v2OrderInitiationStatus.HasValue ? V2OrderInitiationStatusValueConverter.ToJsonValue(v2OrderInitiationStatus.Value) : "null");
    }
}
