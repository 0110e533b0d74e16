using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="OrderInitiationStatus"/>
    /// </summary>
    public class OrderInitiationStatusJsonConverter : JsonConverter<OrderInitiationStatus>
    {
        /// <summary>
        /// Returns a <see cref="OrderInitiationStatus"/> from the Json value
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override OrderInitiationStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => (reader.GetString() is string rawValue ? OrderInitiationStatusValueConverter.FromStringOrDefault(rawValue) : null) ?? throw new JsonException();

        /// <summary>
        /// Writes the Json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orderInitiationStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, OrderInitiationStatus orderInitiationStatus, JsonSerializerOptions options)
            => writer.WriteStringValue(OrderInitiationStatusValueConverter.ToJsonValue(orderInitiationStatus));
    }
}
