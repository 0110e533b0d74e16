using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="OrderInitiationStatus?"/>
    /// </summary>
    public class OrderInitiationStatusNullableJsonConverter : JsonConverter<OrderInitiationStatus?>
    {
        /// <summary>
        /// Returns a <see cref="OrderInitiationStatus?"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override OrderInitiationStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString returns null for a JSON null token and throws for tokens that are neither
            // string nor null, such as numbers.
            string? orderInitiationStatusRawValue = reader.GetString();

            OrderInitiationStatus? orderInitiationStatus = orderInitiationStatusRawValue == null
                ? null
                : OrderInitiationStatusValueConverter.FromStringOrDefault(orderInitiationStatusRawValue);

            // A JSON null and any raw string the value converter maps to null both end here, so
            // Read never returns null despite the nullable type.
            if (orderInitiationStatus == null)
                throw new JsonException();

            return orderInitiationStatus.Value;
        }

        /// <summary>
        /// Writes the Json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orderInitiationStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, OrderInitiationStatus? orderInitiationStatus, JsonSerializerOptions options)
        {
            writer.WriteStringValue(orderInitiationStatus.HasValue ? OrderInitiationStatusValueConverter.ToJsonValue(orderInitiationStatus.Value) : "null");
        }
    }
}
