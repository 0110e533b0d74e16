using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.kyc.Model;

    /// <summary>
    /// A Json converter for type <see cref="AccountHolderTypeEnum" />
    /// </summary>
    public class AccountHolderTypeEnumNullableJsonConverter : JsonConverter<AccountHolderTypeEnum?>
    {
        /// <summary>
        /// Returns a <see cref="AccountHolderTypeEnum?" /> from the Json object
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="options">The serializer options.</param>
        /// <returns>A <see cref="AccountHolderTypeEnum?" /></returns>
        public override AccountHolderTypeEnum? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString returns null for a JSON null token and throws InvalidOperationException
            // for a token that is not a string.
            var rawValue = reader.GetString();
            
            // The cast gives the conditional a nullable type, so both branches agree on
            // AccountHolderTypeEnum?.
            var converted =
                rawValue == null
                    ? (AccountHolderTypeEnum?) null
                    : AccountHolderTypeEnumValueConverter.FromStringOrDefault(rawValue);
            
            // Even though the return type is nullable, a null token or unrecognised text throws
            // here instead of returning null.
            if (converted == null)
                throw new JsonException();

            return converted.Value;
        }

        /// <summary>
        /// Writes the <see cref="AccountHolderTypeEnum" /> as a Json object
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="accountHolderTypeEnum">The enum value.</param>
        /// <param name="options">The serializer options.</param>
        public override void Write(Utf8JsonWriter writer, AccountHolderTypeEnum? accountHolderTypeEnum, JsonSerializerOptions options)
        {
            writer.WriteStringValue(accountHolderTypeEnum?.ToString() ?? "null");
        }
    }
