using System;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// SecurityPositionQuoteType
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
    public enum SecurityPositionQuoteType
    {
        ACTU = 1,

        PERC = 2
    }

    /// <summary>
    /// Converts JSON strings to/from instances of <see cref="SecurityPositionQuoteType" />.
    /// </summary>
    public class SecurityPositionQuoteTypeJsonConverter : JsonConverter<SecurityPositionQuoteType>
    {
        /// <summary>
        /// Returns a <see cref="SecurityPositionQuoteType" /> from the Json object.
        /// </summary>
        /// <param name="reader">An instance <see cref="Utf8JsonReader" />.</param>
        /// <param name="typeToConvert">The type of object.</param>
        /// <param name="options">An instance <see cref="JsonSerializerOptions" />.</param>
        /// <returns></returns>
        public override SecurityPositionQuoteType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null token yields a null string here, and anything that is not a string or
            // null makes GetString throw an InvalidOperationException rather than a JsonException.
            string rawValue = reader.GetString();
            SecurityPositionQuoteType? result = rawValue == null
                ? null
                : io.zaldatec.access.Model.SecurityPositionQuoteTypeValueConverter.FromStringOrDefault(rawValue);
            // Both a JSON null and a string that FromStringOrDefault does not recognise end up as
            // a JsonException, so unknown quote types are never silently mapped to a default
            // value.
            return result ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="SecurityPositionQuoteType"/> as a Json string.
        /// </summary>
        /// <param name="writer">An instance <see cref="Utf8JsonWriter" />.</param>
        /// <param name="securityPositionQuoteType">An instance <see cref="SecurityPositionQuoteType" />.</param>
        /// <param name="options">An instance <see cref="JsonSerializerOptions" />.</param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, SecurityPositionQuoteType securityPositionQuoteType, JsonSerializerOptions options)
        {
            // The value is written as whatever ToString returns for it, so reading it back only
            // works if FromStringOrDefault accepts that same text.
            writer.WriteStringValue(securityPositionQuoteType.ToString());
        }
    }

    /// <summary>
    /// Converts JSON strings to/from instances of <see cref="Nullable{SecurityPositionQuoteType}" />.
    /// </summary>
    public class SecurityPositionQuoteTypeNullableJsonConverter : JsonConverter<SecurityPositionQuoteType?>
    {
        /// <summary>
        /// Returns a <see cref="Nullable{SecurityPositionQuoteType}" /> from the Json object.
        /// </summary>
        /// <param name="reader">An instance <see cref="Utf8JsonReader" />.</param>
        /// <param name="typeToConvert">The type of object.</param>
        /// <param name="options">An instance <see cref="JsonSerializerOptions" />.</param>
        /// <returns></returns>
        public override SecurityPositionQuoteType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Despite the nullable target type, this reader gives a JSON null no special treatment
            // and does not return null for it.
            string rawValue = reader.GetString();
            SecurityPositionQuoteType? result = rawValue == null
                ? null
                : io.zaldatec.access.Model.SecurityPositionQuoteTypeValueConverter.FromStringOrDefault(rawValue);
            // A JSON null or an unrecognised string throws a JsonException, so this converter
            // never produces a null result.
            return result ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="Nullable{SecurityPositionQuoteType}"/> as a Json string.
        /// </summary>
        /// <param name="writer">An instance <see cref="Utf8JsonWriter" />.</param>
        /// <param name="securityPositionQuoteType">An instance <see cref="Nullable{SecurityPositionQuoteType}" />.</param>
        /// <param name="options">An instance <see cref="JsonSerializerOptions" />.</param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, SecurityPositionQuoteType? securityPositionQuoteType, JsonSerializerOptions options)
        {
            // A null value is written as the JSON string "null", not as a JSON null token, and
            // reading that string back goes through FromStringOrDefault like any other text.
            writer.WriteStringValue(securityPositionQuoteType?.ToString() ?? "null");
        }
    }
}
