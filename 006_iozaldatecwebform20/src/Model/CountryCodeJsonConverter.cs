using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model {
    /// <summary>
    /// A Json converter for type <see cref="CountryCode" />
    /// </summary>
    
    public class CountryCodeJsonConverter : JsonConverter<CountryCode>
    {
        /// <summary>
        /// Returns a CountryCode from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CountryCode Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString only accepts a JSON string or null token; any other token type makes the
            // reader throw InvalidOperationException rather than JsonException.
            string rawValue = reader.GetString();

            // A JSON null and any text that FromStringOrDefault does not map both end up as a null
            // result here.
            CountryCode? result = rawValue == null 
                ? null
                : CountryCodeValueConverter.FromStringOrDefault(rawValue);

            // Both a null token and an unmapped string are rejected, so this non-nullable
            // converter never yields a default CountryCode.
            if (result == null)
                throw new JsonException();

            return (CountryCode)result;
        }

        /// <summary>
        /// Writes the CountryCode as a JSON string.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="countryCode"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CountryCode countryCode, JsonSerializerOptions options)
        {
            // The written text is the enum's ToString name, which has to be a string that
            // FromStringOrDefault maps back for a round trip to work.
            writer.WriteStringValue(countryCode.ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CountryCode" />
    /// </summary>
    
    public class CountryCodeNullableJsonConverter : JsonConverter<CountryCode?>
    {
        /// <summary>
        /// Returns a CountryCode from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CountryCode? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Same read path as the non-nullable converter: a JSON null is rejected here as well,
            // so this Read never returns null.
            string rawValue = reader.GetString();

            CountryCode? result = rawValue == null 
                ? null
                : CountryCodeValueConverter.FromStringOrDefault(rawValue);

            if (result == null)
                throw new JsonException();

            return (CountryCode)result;
        }

        /// <summary>
        /// Writes the CountryCode as a JSON string.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="countryCode"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CountryCode? countryCode, JsonSerializerOptions options)
        {
            // A null value is written as the JSON string "null", not as a JSON null token, and
            // reading that string back depends on FromStringOrDefault accepting it.
            writer.WriteStringValue(countryCode?.ToString() ?? "null");
        }
    }
}
