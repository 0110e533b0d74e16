using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.kyc.Model;

    /// <summary>
    /// A Json converter for type <see cref="AccountHolderTypeEnum"/>
    /// </summary>
    public class AccountHolderTypeEnumJsonConverter : JsonConverter<AccountHolderTypeEnum>
    {
        /// <summary>
        /// Returns a <see cref="AccountHolderTypeEnum"/> from the Json object
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="options">The serializer options.</param>
        /// <returns>A <see cref="AccountHolderTypeEnum"/></returns>
        public override AccountHolderTypeEnum Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString returns null for a JSON null token and throws InvalidOperationException
            // for numbers, booleans and other non-string tokens.
            var rawValue = reader.GetString();
            
            // A null token skips the lookup, so both a JSON null and unrecognised text end up as
            // null here.
            var converted =
                rawValue == null
                    ? null
                    : AccountHolderTypeEnumValueConverter.FromStringOrDefault(rawValue);
            
            // Both cases surface as JsonException, which the serializer reports as a
            // deserialization error for this property.
            if (converted == null)
                throw new JsonException();
            
            return converted.Value;
        }

        /// <summary>
        /// Writes the <see cref="AccountHolderTypeEnum"/> as a Json object
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="accountHolderTypeEnum">The enum value.</param>
        /// <param name="options">The serializer options.</param>
        public override void Write(Utf8JsonWriter writer, AccountHolderTypeEnum accountHolderTypeEnum, JsonSerializerOptions options)
        {
            writer.WriteStringValue(accountHolderTypeEnum.ToString());
        }
    }
