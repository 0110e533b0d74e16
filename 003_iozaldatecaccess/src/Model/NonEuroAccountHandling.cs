using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model;
    
/// <summary>
/// Defines how to handle non-euro accounts
/// </summary>
public enum NonEuroAccountHandling
{
    /// <summary>
    /// Enum FULLIMPORT for value: FULL_IMPORT
    /// </summary>
    FULLIMPORT = 1,

    /// <summary>
    /// Enum EMPTYIMPORT for value: EMPTY_IMPORT
    /// </summary>
    EMPTYIMPORT = 2,

    /// <summary>
    /// Enum SKIPIMPORT for value: SKIP_IMPORT
    /// </summary>
    SKIPIMPORT = 3

}

    /// <summary>
    /// Converts <see cref="NonEuroAccountHandling"/> to and from the JSON value
    /// </summary>
    public static class NonEuroAccountHandlingValueConverter
    {
        /// <summary>
        /// Parses the json value to <see cref="NonEuroAccountHandling"/>
        /// </summary>
        /// <exception cref="NotImplementedException">The value is not known.</exception>
        public static NonEuroAccountHandling FromString(string value)
        {
            // string.Equals is ordinal and case-sensitive. Only the exact upper-case tokens match,
            // so "full_import" falls through to the exception.
            if (value.Equals("FULL_IMPORT"))
                return NonEuroAccountHandling.FULLIMPORT;

            if (value.Equals("EMPTY_IMPORT"))
                return NonEuroAccountHandling.EMPTYIMPORT;

            if (value.Equals("SKIP_IMPORT"))
                return NonEuroAccountHandling.SKIPIMPORT;
                
            // Unknown text throws NotImplementedException, not ArgumentException or JsonException.
            // Callers that want null instead use FromStringOrDefault.
            throw new NotImplementedException($"Could not convert value to type NonEuroAccountHandling: '{value}'");
        }

        /// <summary>
        /// Parses the json value to <see cref="NonEuroAccountHandling"/>, or null if it is not known
        /// </summary>
        public static NonEuroAccountHandling? FromStringOrDefault(string value)
        {
            if (value.Equals("FULL_IMPORT"))
                return NonEuroAccountHandling.FULLIMPORT;

            if (value.Equals("EMPTY_IMPORT"))
                return NonEuroAccountHandling.EMPTYIMPORT;

            if (value.Equals("SKIP_IMPORT"))
                return NonEuroAccountHandling.SKIPIMPORT;
                
            return null;
        }

        /// <summary>
        /// Converts the <see cref="NonEuroAccountHandling"/> to the json value
        /// </summary>
        /// <exception cref="NotImplementedException">The value is not known.</exception>
        public static string ToJsonValue(NonEuroAccountHandling value)
        {
            if (value == NonEuroAccountHandling.FULLIMPORT)
                return "FULL_IMPORT";
                
            if (value == NonEuroAccountHandling.EMPTYIMPORT)
                return "EMPTY_IMPORT";
                
            if (value == NonEuroAccountHandling.SKIPIMPORT)
                return "SKIP_IMPORT";
                
            // Reached for any number outside 1 to 3 cast to the enum, including
            // default(NonEuroAccountHandling). That default is 0, which has no member.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="NonEuroAccountHandling" />
    /// </summary>
    public class NonEuroAccountHandlingJsonConverter : JsonConverter<NonEuroAccountHandling>
    {
        /// <summary>
        /// Returns a NonEuroAccountHandling from the Json object
        /// </summary>
        /// <exception cref="JsonException">The value is missing or not known.</exception>
        public override NonEuroAccountHandling Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException for a number or other non-string token. A
            // JSON null and an unknown string both end in the JsonException below.
            string? rawValue = reader.GetString();
            NonEuroAccountHandling? result = rawValue == null
                ? null
                : NonEuroAccountHandlingValueConverter.FromStringOrDefault(rawValue);

            if (result != null)
                return result.Value;
            
            throw new JsonException();
        }

        /// <summary>
        /// Writes the NonEuroAccountHandling as a JSON string
        /// </summary>
        public override void Write(Utf8JsonWriter writer, NonEuroAccountHandling nonEuroAccountHandling, JsonSerializerOptions options) =>
            writer.WriteStringValue(NonEuroAccountHandlingValueConverter.ToJsonValue(nonEuroAccountHandling));
    }

    /// <summary>
    /// A Json converter for type <see cref="NonEuroAccountHandling" />
    /// </summary>
    public class NonEuroAccountHandlingNullableJsonConverter : JsonConverter<NonEuroAccountHandling?>
    {
        /// <summary>
        /// Returns a NonEuroAccountHandling from the Json object
        /// </summary>
        /// <exception cref="JsonException">The value is missing or not known.</exception>
        public override NonEuroAccountHandling? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // When called on a JSON null token, this throws JsonException instead of returning
            // null.
            string? rawValue = reader.GetString();
            NonEuroAccountHandling? result = rawValue == null
                ? null
                : NonEuroAccountHandlingValueConverter.FromStringOrDefault(rawValue);

            if (result != null)
                return result.Value;
            
            throw new JsonException();
        }

        /// <summary>
        /// Writes the NonEuroAccountHandling as a JSON string
        /// </summary>
        public override void Write(Utf8JsonWriter writer, NonEuroAccountHandling? nonEuroAccountHandling, JsonSerializerOptions options) =>
            writer.WriteStringValue(nonEuroAccountHandling.HasValue ? NonEuroAccountHandlingValueConverter.ToJsonValue(nonEuroAccountHandling.Value) : "null");
    }
