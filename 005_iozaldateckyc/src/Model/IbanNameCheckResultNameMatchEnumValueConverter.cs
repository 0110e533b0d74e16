using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// Value converter <see cref="IbanNameCheckResultNameMatchEnum"/>
    /// </summary>
    public static class IbanNameCheckResultNameMatchEnumValueConverter
    {
        /// <summary>
        /// Converts a string to the <see cref="IbanNameCheckResultNameMatchEnum" />
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IbanNameCheckResultNameMatchEnum FromString(string value)
        {
            // The match uses ordinal, case-sensitive Equals, so "mtch" is rejected. A null value
            // throws NullReferenceException before any comparison.
            if (value.Equals("MTCH"))
                return IbanNameCheckResultNameMatchEnum.MTCH;

            if (value.Equals("CMTC"))
                return IbanNameCheckResultNameMatchEnum.CMTC;

            if (value.Equals("NMTC"))
                return IbanNameCheckResultNameMatchEnum.NMTC;

            if (value.Equals("NOAP"))
                return IbanNameCheckResultNameMatchEnum.NOAP;

            // Unknown codes throw here. Use FromStringOrDefault where a null result is wanted
            // instead.
            throw new NotImplementedException($"Could not convert value to type IbanNameCheckResultNameMatchEnum: '{value}'");
        }

        /// <summary>
        /// Converts a string to the <see cref="IbanNameCheckResultNameMatchEnum" />
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IbanNameCheckResultNameMatchEnum? FromStringOrDefault(string value)
        {
            if (value.Equals("MTCH"))
                return IbanNameCheckResultNameMatchEnum.MTCH;

            if (value.Equals("CMTC"))
                return IbanNameCheckResultNameMatchEnum.CMTC;

            if (value.Equals("NMTC"))
                return IbanNameCheckResultNameMatchEnum.NMTC;

            if (value.Equals("NOAP"))
                return IbanNameCheckResultNameMatchEnum.NOAP;

            // Returns null for an unknown code. Callers turn that into a JsonException or a null
            // Option.
            return default;
        }

        /// <summary>
        /// Converst the <see cref="IbanNameCheckResultNameMatchEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(IbanNameCheckResultNameMatchEnum value)
        {
            if (value == IbanNameCheckResultNameMatchEnum.MTCH)
                return "MTCH";

            if (value == IbanNameCheckResultNameMatchEnum.CMTC)
                return "CMTC";

            if (value == IbanNameCheckResultNameMatchEnum.NMTC)
                return "NMTC";

            if (value == IbanNameCheckResultNameMatchEnum.NOAP)
                return "NOAP";

            // This is reached only by casting an out-of-range integer to the enum.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IbanNameCheckResultNameMatchEnum"/>
    /// </summary>
    public class IbanNameCheckResultNameMatchEnumJsonConverter : JsonConverter<IbanNameCheckResultNameMatchEnum>
    {
        /// <summary>
        /// Returns a <see cref="IbanNameCheckResultNameMatchEnum"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override IbanNameCheckResultNameMatchEnum Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null or an unknown code both raise JsonException, so this non-nullable
            // converter never yields a default member.
            var rawValue = reader.GetString();
            return rawValue == null
                ? throw new JsonException()
                : IbanNameCheckResultNameMatchEnumValueConverter.FromStringOrDefault(rawValue) 
                    ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="IbanNameCheckResultNameMatchEnum"/> to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanNameCheckResultNameMatchEnum"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, IbanNameCheckResultNameMatchEnum ibanNameCheckResultNameMatchEnum, JsonSerializerOptions options)
        {
            // This writes the member name, which matches ToJsonValue only while the member names
            // stay equal to the wire codes.
            writer.WriteStringValue(ibanNameCheckResultNameMatchEnum.ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IbanNameCheckResultNameMatchEnum"/>
    /// </summary>
    public class IbanNameCheckResultNameMatchEnumNullableJsonConverter : JsonConverter<IbanNameCheckResultNameMatchEnum?>
    {
        /// <summary>
        /// Returns a <see cref="IbanNameCheckResultNameMatchEnum"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override IbanNameCheckResultNameMatchEnum? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // This nullable converter also rejects a JSON null instead of returning null.
            var value = reader.GetString();
            return value == null
                ? throw new JsonException()
                : IbanNameCheckResultNameMatchEnumValueConverter.FromStringOrDefault(value) 
                    ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="IbanNameCheckResultNameMatchEnum"/> to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanNameCheckResultNameMatchEnum"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, IbanNameCheckResultNameMatchEnum? ibanNameCheckResultNameMatchEnum, JsonSerializerOptions options)
        {
            // A null value is written as the string "null", not as a JSON null literal.
            writer.WriteStringValue(ibanNameCheckResultNameMatchEnum?.ToString() ?? "null");
        }
    }
}
