using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="UpdateResultStatus?"/>
    /// </summary>
    public class UpdateResultStatusNullableJsonConverter : JsonConverter<UpdateResultStatus?>
    {
        /// <summary>
        /// Returns a <see cref="UpdateResultStatus?"/> from the Json value
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override UpdateResultStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => Enum.TryParse(reader.GetString(), out UpdateResultStatus value) ? value : throw new JsonException();

        /// <summary>
        /// Writes the Json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="updateResultStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, UpdateResultStatus? updateResultStatus, JsonSerializerOptions options)
            => writer.WriteStringValue(updateResultStatus?.ToString() ?? "null");
    }
}
