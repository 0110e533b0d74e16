using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type `ISO3166Alpha2Codes`
    /// </summary>
    public  class ISO3166Alpha2CodesJsonConverter : JsonConverter<ISO3166Alpha2Codes>
    {
        /// <summary>
        /// Returns a `ISO3166Alpha2Codes` from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override ISO3166Alpha2Codes Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => (reader.GetString() is string rawValue ? ISO3166Alpha2CodesValueConverter.FromStringOrDefault(rawValue) : null) ?? throw new JsonException();

        /// <summary>
        /// Writes the `ISO3166Alpha2Codes` as a Json string
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="iSO3166Alpha2Codes"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, ISO3166Alpha2Codes iSO3166Alpha2Codes, JsonSerializerOptions options)
            => writer.WriteStringValue(iSO3166Alpha2Codes.ToString());
    }

    /// <summary>
    /// A Json converter for nullable `ISO3166Alpha2Codes`
    /// </summary>
    public  class ISO3166Alpha2CodesNullableJsonConverter : JsonConverter<ISO3166Alpha2Codes?>
    {
        /// <summary>
        /// Returns a `ISO3166Alpha2Codes` from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override ISO3166Alpha2Codes? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => (reader.GetString() is string rawValue ? ISO3166Alpha2CodesValueConverter.FromStringOrDefault(rawValue) : null) ?? throw new JsonException();

        /// <summary>
        /// Writes the `ISO3166Alpha2Codes` as a Json string
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="iSO3166Alpha2Codes"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, ISO3166Alpha2Codes? iSO3166Alpha2Codes, JsonSerializerOptions options)
            => writer.WriteStringValue(iSO3166Alpha2Codes?.ToString() ?? "null");
    }
}
