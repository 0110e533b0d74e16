using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.kyc.Model;

    /// <summary>
    /// A Json converter for type <see cref="ErrorCodeEnum" />
    /// </summary>
    public class ErrorCodeEnumNullableJsonConverter : JsonConverter<ErrorCodeEnum?>
    {
        /// <summary>
        /// Returns a <see cref="ErrorCodeEnum?" /> from the Json object
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="options">The serializer options.</param>
        /// <returns>A <see cref="ErrorCodeEnum?" /></returns>
        public override ErrorCodeEnum? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString returns null for a JSON null token and throws InvalidOperationException
            // for a token that is not a string.
            var rawValue = reader.GetString();
            
            // The cast types the conditional as ErrorCodeEnum? so that both branches agree.
            var converted =
                rawValue == null
                    ? (ErrorCodeEnum?) null
                    : ErrorCodeEnumValueConverter.FromStringOrDefault(rawValue);
            
            // Despite the nullable result type, a null token or an unknown code throws here
            // instead of yielding null.
            if (converted == null)
                throw new JsonException();

            return converted.Value;
        }

        /// <summary>
        /// Writes the <see cref="ErrorCodeEnum" /> as a Json object
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="errorCodeEnum">The enum value.</param>
        /// <param name="options">The serializer options.</param>
        public override void Write(Utf8JsonWriter writer, ErrorCodeEnum? errorCodeEnum, JsonSerializerOptions options)
        {
            writer.WriteStringValue(errorCodeEnum.HasValue ? ErrorCodeEnumValueConverter.ToJsonValue(errorCodeEnum.Value) : "null");
        }
    }
