using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// This type contains all known errors that can be returned by the zaldaTec Access API, grouped in two error types:  - `BUSINESS` errors, some additional text giving details about what exactly went wrong might be set. - `TECHNICAL` errors, no further details about the error are provided.
    /// </summary>
    /// <value>This type contains all known errors that can be returned by the zaldaTec Access API, grouped in two error types:  - `BUSINESS` errors, some additional text giving details about what exactly went wrong might be set. - `TECHNICAL` errors, no further details about the error are provided.</value>

    public enum ErrorType
    {
        /// <summary>
        /// Enum BUSINESS for value: BUSINESS
        /// </summary>
        BUSINESS = 1,

        /// <summary>
        /// Enum TECHNICAL for value: TECHNICAL
        /// </summary>
        TECHNICAL = 2
    }

    /// <summary>
    /// Converts <see cref="ErrorType"/> to and from the JSON value
    /// </summary>
    public static class ErrorTypeValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="ErrorType"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="ErrorType"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static ErrorType FromString(string value)
        {
            // Matching is exact and case-sensitive: "business" does not match. A null value throws
            // NullReferenceException.
            if (value.Equals("BUSINESS"))
                return ErrorType.BUSINESS;
            if (value.Equals("TECHNICAL"))
                return ErrorType.TECHNICAL;

            // Unknown text throws here. FromStringOrDefault returns null for it instead.
            throw new NotImplementedException($"Could not convert value to type ErrorType: \x27{value}\x27");
        }

        /// <summary>
        /// Parses a given value to <see cref="ErrorType"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="ErrorType"/></returns>
        public static ErrorType? FromStringOrDefault(string value)
        {
            if (value.Equals("BUSINESS"))
                return ErrorType.BUSINESS;
            if (value.Equals("TECHNICAL"))
                return ErrorType.TECHNICAL;

            // The caller has to treat null as "no matching member".
            return null;
        }

        /// <summary>
        /// Converts the <see cref="ErrorType"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>JSON value of <see cref="ErrorType"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(ErrorType value)
        {
            // default(ErrorType) is 0, because the members start at 1. It matches neither branch
            // and throws, as does any other cast number.
            if (value == ErrorType.BUSINESS)
                return "BUSINESS";
            if (value == ErrorType.TECHNICAL)
                return "TECHNICAL";

            throw new NotImplementedException($"Value could not be handled: \x27{value}\x27");
        }
    }
    /// <summary>
    /// A Json converter for type <see cref="ErrorType" />
    /// </summary>
    public class ErrorTypeJsonConverter : JsonConverter<ErrorType>
    {
        /// <summary>
        /// Returns a <see cref="ErrorType" /> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override ErrorType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException on a non-string token. A JSON null leaves
            // the option unset.
            var rawValue = reader.GetString();
            var result = rawValue == null ? default(Option<ErrorType?>) : new Option<ErrorType?>(ErrorTypeValueConverter.FromStringOrDefault(rawValue));

            // A JSON null and an unknown string both end in JsonException.
            if (result.Value is ErrorType value)
                return value!;
            
            throw new JsonException();
        }

        /// <summary>
        /// Writes a <see cref="ErrorType" /> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="errorType"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, ErrorType errorType, JsonSerializerOptions options)
        {
            // Enum ToString gives the member name, which matches ToJsonValue for BUSINESS and
            // TECHNICAL. An undefined value is written as its number, for example "0".
            writer.WriteStringValue(errorType.ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ErrorType" />
    /// </summary>
    public class ErrorTypeNullableJsonConverter : JsonConverter<ErrorType?>
    {
        /// <summary>
        /// Returns a <see cref="ErrorType" /> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override ErrorType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var rawValue = reader.GetString();
            var result = rawValue == null ? default(Option<ErrorType?>) : new Option<ErrorType?>(ErrorTypeValueConverter.FromStringOrDefault(rawValue));

            // This method has no path that returns null. A null or unknown string throws
            // JsonException.
            if (result.Value is ErrorType value)
                return value!;
            
            throw new JsonException();
        }

        /// <summary>
        /// Writes a <see cref="ErrorType" /> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="errorType"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, ErrorType? errorType, JsonSerializerOptions options)
        {
            writer.WriteStringValue(errorType?.ToString() ?? "null");
        }
    }
}
