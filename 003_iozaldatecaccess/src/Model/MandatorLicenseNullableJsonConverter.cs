using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="MandatorLicense?"/>
    /// </summary>
    public class MandatorLicenseNullableJsonConverter : JsonConverter<MandatorLicense?>
    {
        /// <summary>
        /// Returns a <see cref="MandatorLicense?"/> from the Json value
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override MandatorLicense? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => (reader.GetString() is string rawValue ? MandatorLicenseValueConverter.FromStringOrDefault(rawValue) : null) ?? throw new JsonException();

        /// <summary>
        /// Writes the Json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mandatorLicense"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, MandatorLicense? mandatorLicense, JsonSerializerOptions options)
            => writer.WriteStringValue(mandatorLicense.HasValue ? MandatorLicenseValueConverter.ToJsonValue(mandatorLicense.Value) : "null");
    }
}
