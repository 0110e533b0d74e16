using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type `AllowedInterface&#x60;
    /// </summary>
    public class AllowedInterfaceJsonConverter : JsonConverter<AllowedInterface>
    {
        /// <summary>
        /// Deserializes json to `AllowedInterface`
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns>An `AllowedInterface`</returns>
        public override AllowedInterface Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws for tokens that are not strings or null, so a number here fails
            // before the lookup.
            var rawValue = reader.GetString();
            // A JSON null gives a null rawValue and ends in the JsonException below, as does an
            // unknown string.
            if (rawValue != null && AllowedInterfaceValueConverter.FromStringOrDefault(rawValue) is { } allowedInterface)
            {
                return allowedInterface;
            }

            throw new JsonException();
        }

        /// <summary>
        /// Serializes an `AllowedInterface`
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="allowedInterface"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, AllowedInterface allowedInterface, JsonSerializerOptions options)
        {
            writer.WriteStringValue(AllowedInterfaceValueConverter.ToJsonValue(allowedInterface));
        }
    }

    /// <summary>
    /// A Json converter for type `AllowedInterface?&#x60;
    /// </summary>
    public class AllowedInterfaceNullableJsonConverter : JsonConverter<AllowedInterface?>
    {
        /// <summary>
        /// Deserializes json to `AllowedInterface?`
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns>An `AllowedInterface?`</returns>
        public override AllowedInterface? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Same lookup as the non-nullable converter, so a JSON null throws here too instead of
            // giving null.
            var rawValue = reader.GetString();
            if (rawValue != null && AllowedInterfaceValueConverter.FromStringOrDefault(rawValue) is { } allowedInterface)
            {
                return allowedInterface;
            }

            throw new JsonException();
        }

        /// <summary>
        /// Serializes an `AllowedInterface?`
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="allowedInterface"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, AllowedInterface? allowedInterface, JsonSerializerOptions options)
        {
            // A null value is written as the string "null", not as a JSON null token.
            writer.WriteStringValue(allowedInterface.HasValue ? AllowedInterfaceValueConverter.ToJsonValue(allowedInterface.Value) : "null");
        }
    }
}
