using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Language?"/>
    /// </summary>
    public class LanguageNullableJsonConverter : JsonConverter<Language?>
    {
        /// <summary>
        /// Returns a <see cref="Language?"/> from the Json value
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override Language? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => (reader.GetString() is string rawValue ? LanguageValueConverter.FromStringOrDefault(rawValue) : null) ?? throw new JsonException();

        /// <summary>
        /// Writes the Json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="language"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, Language? language, JsonSerializerOptions options)
            => writer.WriteStringValue(language.HasValue ? LanguageValueConverter.ToJsonValue(language.Value) : "null");
    }
}
