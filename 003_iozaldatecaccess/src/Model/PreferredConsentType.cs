using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Defines PreferredConsentType
    /// </summary>
    
    
    
    public enum PreferredConsentType
    {
        /// <summary>
        /// Enum ONETIME for &quot;ONETIME&quot;
        /// </summary>
        ONETIME,
        
        /// <summary>
        /// Enum RECURRING for &quot;RECURRING&quot;
        /// </summary>
        RECURRING
    }

    /// <summary>
    /// Converts <see cref="PreferredConsentType"/> to and from its string value
    /// </summary>
    public static class PreferredConsentTypeValueConverter
    {
        /// <summary>
        /// Returns the <see cref="PreferredConsentType" /> from its string value
        /// </summary>
        /// <param name="value">The string value of the enum</param>
        /// <returns><see cref="PreferredConsentType" /></returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public static PreferredConsentType FromString(string value)
        {
           // Matching is ordinal and case-sensitive, so "onetime" or " ONETIME" is rejected. A
           // null value throws NullReferenceException from the Equals call, not the exception
           // below.
           if (value.Equals("ONETIME"))
                return PreferredConsentType.ONETIME;

            if (value.Equals("RECURRING"))
                return PreferredConsentType.RECURRING;

            // Any unrecognised text ends here. Callers that want no exception use
            // FromStringOrDefault, which returns null for the same input.
            throw new System.NotImplementedException($"Could not convert value to type PreferredConsentType: '{value}'");
        }

         /// <summary>
        /// Returns the <see cref="PreferredConsentType" /> from its string value or null
        /// </summary>
        /// <param name="value">The string value of the enum</param>
        /// <returns><see cref="PreferredConsentType" />?</returns>
        public static PreferredConsentType? FromStringOrDefault(string value)
        {
           // Same comparisons as FromString. A new enum member has to be added here, in FromString
           // and in ToJsonValue, or it reads as null here and throws in the other two.
           if (value.Equals("ONETIME"))
                return PreferredConsentType.ONETIME;

            if (value.Equals("RECURRING"))
                return PreferredConsentType.RECURRING;

            return null;
        }
     
        /// <summary>
        /// Returns the JSON string inner value for the enum  
        /// </summary>
        /// <param name="value">The <see cref="PreferredConsentType" /> to convert</param>
        /// <returns>The inner JSON String</returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public static string ToJsonValue(PreferredConsentType value)
        {
            if (value == PreferredConsentType.ONETIME)
                return "ONETIME";

            if (value == PreferredConsentType.RECURRING)
                return "RECURRING";

            // Reached only for a number cast to the enum that names no declared member.
            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }

    }

    /// <summary>
    /// A Json converter for type <see cref="PreferredConsentType" />
    /// </summary>
    public class PreferredConsentTypeJsonConverter : JsonConverter<PreferredConsentType>
    {
        /// <summary>
        /// Returns a PreferredConsentType from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override PreferredConsentType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();
            // A JSON null token gives a null rawValue, and unknown text gives a null result. Both
            // end in JsonException. A number or other non-string token makes GetString throw
            // InvalidOperationException first.
            PreferredConsentType? result = rawValue == null ? null : PreferredConsentTypeValueConverter.FromStringOrDefault(rawValue);
            if (result != null) return result.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the PreferredConsentType to the json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="preferredConsentType"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, PreferredConsentType preferredConsentType, JsonSerializerOptions options)
        {
            // ToString yields the member name, and each name equals the service text, so renaming
            // a member changes what is written without touching ToJsonValue.
            writer.WriteStringValue(preferredConsentType.ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PreferredConsentType" />
    /// </summary>
    public class PreferredConsentTypeNullableJsonConverter : JsonConverter<PreferredConsentType?>
    {
        /// <summary>
        /// Returns a PreferredConsentType from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override PreferredConsentType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();
            // Same rules as the non-nullable reader: unknown text and a null rawValue both end in
            // JsonException rather than a null result.
            PreferredConsentType? result = rawValue == null ? null : PreferredConsentTypeValueConverter.FromStringOrDefault(rawValue);
            if (result != null) return new PreferredConsentType?(result.Value);

            throw new JsonException();
        }

        /// <summary>
        /// Writes the PreferredConsentType to the json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="preferredConsentType"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, PreferredConsentType? preferredConsentType, JsonSerializerOptions options)
        {
            writer.WriteStringValue(preferredConsentType?.ToString() ?? "null");
        }
    }
}
