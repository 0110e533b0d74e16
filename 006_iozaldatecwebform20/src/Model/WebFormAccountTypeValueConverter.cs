using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// The account types a web form can import; the values match the contracts enum of the same name.
    /// </summary>
    [JsonConverter(typeof(WebFormAccountTypeJsonConverter))]
    public enum WebFormAccountType
    {
        /// <summary>
        /// Enum BAUSPAREN for value: BAUSPAREN
        /// </summary>
        BAUSPAREN = 1,

        /// <summary>
        /// Enum CHECKING for value: CHECKING
        /// </summary>
        CHECKING = 2,

        /// <summary>
        /// Enum CREDITCARD for value: CREDIT_CARD
        /// </summary>
        CREDITCARD = 3,

        /// <summary>
        /// Enum LOAN for value: LOAN
        /// </summary>
        LOAN = 4,

        /// <summary>
        /// Enum MEMBERSHIP for value: MEMBERSHIP
        /// </summary>
        MEMBERSHIP = 5,

        /// <summary>
        /// Enum SAVINGS for value: SAVINGS
        /// </summary>
        SAVINGS = 6,

        /// <summary>
        /// Enum SECURITY for value: SECURITY
        /// </summary>
        SECURITY = 7
    }

    /// <summary>
    /// A converter for handling the WebFormAccountType enum.
    /// </summary>
    public static class WebFormAccountTypeValueConverter
    {
        /// <summary>
        /// Parses a given value into a WebFormAccountType value.
        /// </summary>
        /// <param name="value">The value to parse.</param>
        /// <returns>The resulting WebFormAccountType value.</returns>
        public static WebFormAccountType FromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "checking" or " CHECKING" falls through
            // to the exception; a null value throws NullReferenceException before any comparison.
            if (value.Equals("BAUSPAREN")) {
                return WebFormAccountType.BAUSPAREN;
            }

            if (value.Equals("CHECKING")) {
                return WebFormAccountType.CHECKING;
            }

            // The wire value "CREDIT_CARD" maps to the member CREDITCARD, so this is the one name
            // that differs between JSON and the enum.
            if (value.Equals("CREDIT_CARD")) {
                return WebFormAccountType.CREDITCARD;
            }

            if (value.Equals("LOAN")) {
                return WebFormAccountType.LOAN;
            }

            if (value.Equals("MEMBERSHIP")) {
                return WebFormAccountType.MEMBERSHIP;
            }

            if (value.Equals("SAVINGS")) {
                return WebFormAccountType.SAVINGS;
            }

            if (value.Equals("SECURITY")) {
                return WebFormAccountType.SECURITY;
            }

            // Unknown values throw NotImplementedException rather than JsonException or
            // ArgumentException, so callers catching parse errors must catch this type.
            throw new NotImplementedException("Could not convert value to type WebFormAccountType: '" + value + "'");
        }

        /// <summary>
        /// Parses a given value into a WebFormAccountType? value.
        /// </summary>
        /// <param name="value">The value to parse, must be one of [BAUSPAREN, CHECKING, CREDIT_CARD, LOAN, MEMBERSHIP, SAVINGS, SECURITY].</param>
        /// <returns>The resulting WebFormAccountType value.</returns>
        public static WebFormAccountType? FromStringOrDefault(string value)
        {
            // Same table as FromString; a new account type must be added to both methods and to
            // ToJsonValue, or parsing and writing disagree.
            if (value.Equals("BAUSPAREN")) {
                return WebFormAccountType.BAUSPAREN;
            }

            if (value.Equals("CHECKING")) {
                return WebFormAccountType.CHECKING;
            }

            if (value.Equals("CREDIT_CARD")) {
                return WebFormAccountType.CREDITCARD;
            }

            if (value.Equals("LOAN")) {
                return WebFormAccountType.LOAN;
            }

            if (value.Equals("MEMBERSHIP")) {
                return WebFormAccountType.MEMBERSHIP;
            }

            if (value.Equals("SAVINGS")) {
                return WebFormAccountType.SAVINGS;
            }

            if (value.Equals("SECURITY")) {
                return WebFormAccountType.SECURITY;
            }

            // Unknown text yields null instead of throwing, which lets the JSON converters turn it
            // into their own JsonException.
            return null;
        }

        /// <summary>
        /// Converts a WebFormAccountType value to a string which can be used in a serialized object.
        /// </summary>
        /// <param name="value">The value to convert to a string.</param>
        /// <returns>The resulting JSON value.</returns>
        public static string ToJsonValue(WebFormAccountType value)
        {
            // Returns the wire spelling, which for CREDITCARD is "CREDIT_CARD"; any cast integer
            // outside the listed members reaches the throw below.
            if (value == WebFormAccountType.BAUSPAREN) {
                return "BAUSPAREN";
            }

            if (value == WebFormAccountType.CHECKING) {
                return "CHECKING";
            }

            if (value == WebFormAccountType.CREDITCARD) {
                return "CREDIT_CARD";
            }

            if (value == WebFormAccountType.LOAN) {
                return "LOAN";
            }

            if (value == WebFormAccountType.MEMBERSHIP) {
                return "MEMBERSHIP";
            }

            if (value == WebFormAccountType.SAVINGS) {
                return "SAVINGS";
            }

            if (value == WebFormAccountType.SECURITY) {
                return "SECURITY";
            }

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type WebFormAccountType
    /// </summary>
    public class WebFormAccountTypeJsonConverter : JsonConverter<WebFormAccountType>
    {
        /// <summary>
        /// Returns a WebFormAccountType from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override WebFormAccountType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString is read twice; a JSON null token or an unrecognised name both leave the
            // result null and end in the JsonException below.
            WebFormAccountType? rawWebFormAccountType = reader.GetString() != null ? WebFormAccountTypeValueConverter.FromStringOrDefault(reader.GetString()) : default;

            if (rawWebFormAccountType != null)
                return rawWebFormAccountType.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the WebFormAccountType as a string.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountType"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, WebFormAccountType accountType, JsonSerializerOptions options)
        {
            // Enum ToString would give the member name "CREDITCARD", which
            // FromStringOrDefault does not accept; ToJsonValue gives the parseable "CREDIT_CARD".
            writer.WriteStringValue(WebFormAccountTypeValueConverter.ToJsonValue(accountType));
        }
    }

    /// <summary>
    /// A Json converter for type WebFormAccountType?
    /// </summary>
    public class WebFormAccountTypeNullableJsonConverter : JsonConverter<WebFormAccountType?>
    {
        /// <summary>
        /// Returns a WebFormAccountType? from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override WebFormAccountType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null is not returned as a null WebFormAccountType?; it falls to the
            // JsonException like an unknown name.
            WebFormAccountType? rawWebFormAccountType = reader.GetString() != null ? WebFormAccountTypeValueConverter.FromStringOrDefault(reader.GetString()) : default;

            if (rawWebFormAccountType != null)
                return rawWebFormAccountType.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the WebFormAccountType? as a string.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountType"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, WebFormAccountType? accountType, JsonSerializerOptions options)
        {
            // A null value is written as the string "null", not a JSON null, and that string
            // cannot be read back by Read above.
            writer.WriteStringValue(accountType.HasValue ? WebFormAccountTypeValueConverter.ToJsonValue(accountType.Value) : "null");
        }
    }

}
