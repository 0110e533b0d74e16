using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Error
    /// </summary>
    public class Error : IValidatableObject
    {
        /// <summary>
        /// Defines Code
        /// </summary>
        public enum CodeEnum
        {
            /// <summary>
            /// Enum UNAUTHORIZED for value: UNAUTHORIZED
            /// </summary>
            UNAUTHORIZED = 1,

            /// <summary>
            /// Enum FORBIDDEN for value: FORBIDDEN
            /// </summary>
            FORBIDDEN = 2,

            /// <summary>
            /// Enum NOTFOUND for value: NOT_FOUND
            /// </summary>
            NOTFOUND = 3,

            /// <summary>
            /// Enum NOTALLOWED for value: NOT_ALLOWED
            /// </summary>
            NOTALLOWED = 4,

            /// <summary>
            /// Enum BANKNOTSUPPORTED for value: BANK_NOT_SUPPORTED
            /// </summary>
            BANKNOTSUPPORTED = 5,

            /// <summary>
            /// Enum BANKNOTUNIQUE for value: BANK_NOT_UNIQUE
            /// </summary>
            BANKNOTUNIQUE = 6,

            /// <summary>
            /// Enum ENTITYEXISTS for value: ENTITY_EXISTS
            /// </summary>
            ENTITYEXISTS = 7,

            /// <summary>
            /// Enum MANDATORMISCONFIGURATION for value: MANDATOR_MISCONFIGURATION
            /// </summary>
            MANDATORMISCONFIGURATION = 8,

            /// <summary>
            /// Enum NOTSUPPORTED for value: NOT_SUPPORTED
            /// </summary>
            NOTSUPPORTED = 9,

            /// <summary>
            /// Enum PAYMENTNOTSUPPORTED for value: PAYMENT_NOT_SUPPORTED
            /// </summary>
            PAYMENTNOTSUPPORTED = 10,

            /// <summary>
            /// Enum INVALIDREDIRECTURL for value: INVALID_REDIRECT_URL
            /// </summary>
            INVALIDREDIRECTURL = 11,

            /// <summary>
            /// Enum ALREADYCOMPLETED for value: ALREADY_COMPLETED
            /// </summary>
            ALREADYCOMPLETED = 12,

            /// <summary>
            /// Enum LOCKED for value: LOCKED
            /// </summary>
            LOCKED = 13,

            /// <summary>
            /// Enum INTERNALSERVERERROR for value: INTERNAL_SERVER_ERROR
            /// </summary>
            INTERNALSERVERERROR = 14
        
        }

        /// <summary>
        /// Gets or Sets a CodeEnum from a string value
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="CodeEnum" /></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static CodeEnum CodeEnumFromString(string value)
        {
            // Matching uses string.Equals, which is ordinal and case-sensitive, so "not_found"
            // does not match. A null value throws NullReferenceException before any match is
            // tried.
            if (value.Equals("UNAUTHORIZED"))
                return CodeEnum.UNAUTHORIZED;

            if (value.Equals("FORBIDDEN"))
                return CodeEnum.FORBIDDEN;

            if (value.Equals("NOT_FOUND"))
                return CodeEnum.NOTFOUND;

            if (value.Equals("NOT_ALLOWED"))
                return CodeEnum.NOTALLOWED;

            if (value.Equals("BANK_NOT_SUPPORTED"))
                return CodeEnum.BANKNOTSUPPORTED;

            if (value.Equals("BANK_NOT_UNIQUE"))
                return CodeEnum.BANKNOTUNIQUE;

            if (value.Equals("ENTITY_EXISTS"))
                return CodeEnum.ENTITYEXISTS;

            if (value.Equals("MANDATOR_MISCONFIGURATION"))
                return CodeEnum.MANDATORMISCONFIGURATION;

            if (value.Equals("NOT_SUPPORTED"))
                return CodeEnum.NOTSUPPORTED;

            if (value.Equals("PAYMENT_NOT_SUPPORTED"))
                return CodeEnum.PAYMENTNOTSUPPORTED;

            if (value.Equals("INVALID_REDIRECT_URL"))
                return CodeEnum.INVALIDREDIRECTURL;

            if (value.Equals("ALREADY_COMPLETED"))
                return CodeEnum.ALREADYCOMPLETED;

            if (value.Equals("LOCKED"))
                return CodeEnum.LOCKED;

            if (value.Equals("INTERNAL_SERVER_ERROR"))
                return CodeEnum.INTERNALSERVERERROR;

            // An unknown code throws here. CodeEnumFromStringOrDefault returns null for the same
            // input instead.
            throw new NotImplementedException($"Could not convert value to type CodeEnum: '{value}'");
        }

        /// <summary>
        /// Gets or Sets a nullable CodeEnum from a string value
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="CodeEnum?" /></returns>
        public static CodeEnum? CodeEnumFromStringOrDefault(string value)
        {
            // This gives the same mapping as CodeEnumFromString, but an unknown string returns
            // null rather than throwing. The JSON reader uses this variant.
            if (value.Equals("UNAUTHORIZED"))
                return CodeEnum.UNAUTHORIZED;

            if (value.Equals("FORBIDDEN"))
                return CodeEnum.FORBIDDEN;

            if (value.Equals("NOT_FOUND"))
                return CodeEnum.NOTFOUND;

            if (value.Equals("NOT_ALLOWED"))
                return CodeEnum.NOTALLOWED;

            if (value.Equals("BANK_NOT_SUPPORTED"))
                return CodeEnum.BANKNOTSUPPORTED;

            if (value.Equals("BANK_NOT_UNIQUE"))
                return CodeEnum.BANKNOTUNIQUE;

            if (value.Equals("ENTITY_EXISTS"))
                return CodeEnum.ENTITYEXISTS;

            if (value.Equals("MANDATOR_MISCONFIGURATION"))
                return CodeEnum.MANDATORMISCONFIGURATION;

            if (value.Equals("NOT_SUPPORTED"))
                return CodeEnum.NOTSUPPORTED;

            if (value.Equals("PAYMENT_NOT_SUPPORTED"))
                return CodeEnum.PAYMENTNOTSUPPORTED;

            if (value.Equals("INVALID_REDIRECT_URL"))
                return CodeEnum.INVALIDREDIRECTURL;

            if (value.Equals("ALREADY_COMPLETED"))
                return CodeEnum.ALREADYCOMPLETED;

            if (value.Equals("LOCKED"))
                return CodeEnum.LOCKED;

            if (value.Equals("INTERNAL_SERVER_ERROR"))
                return CodeEnum.INTERNALSERVERERROR;

            return null;
        }

        /// <summary>
        /// Converts the CodeEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="string" /></returns>
        public static string CodeEnumToJsonValue(CodeEnum value)
        {
            // These wire strings must match the ones in the two parsers, so that a code written
            // here reads back as the same enum value.
            if (value == CodeEnum.UNAUTHORIZED)
                return "UNAUTHORIZED";

            if (value == CodeEnum.FORBIDDEN)
                return "FORBIDDEN";

            if (value == CodeEnum.NOTFOUND)
                return "NOT_FOUND";

            if (value == CodeEnum.NOTALLOWED)
                return "NOT_ALLOWED";

            if (value == CodeEnum.BANKNOTSUPPORTED)
                return "BANK_NOT_SUPPORTED";

            if (value == CodeEnum.BANKNOTUNIQUE)
                return "BANK_NOT_UNIQUE";

            if (value == CodeEnum.ENTITYEXISTS)
                return "ENTITY_EXISTS";

            if (value == CodeEnum.MANDATORMISCONFIGURATION)
                return "MANDATOR_MISCONFIGURATION";

            if (value == CodeEnum.NOTSUPPORTED)
                return "NOT_SUPPORTED";

            if (value == CodeEnum.PAYMENTNOTSUPPORTED)
                return "PAYMENT_NOT_SUPPORTED";

            if (value == CodeEnum.INVALIDREDIRECTURL)
                return "INVALID_REDIRECT_URL";

            if (value == CodeEnum.ALREADYCOMPLETED)
                return "ALREADY_COMPLETED";

            if (value == CodeEnum.LOCKED)
                return "LOCKED";

            if (value == CodeEnum.INTERNALSERVERERROR)
                return "INTERNAL_SERVER_ERROR";

            // This is reached only for a number outside 1–14, for example one produced by casting
            // an int to CodeEnum.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Error" /> class.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="description">description</param>
        /// <param name="timestamp">timestamp</param>
        /// <param name="endpoint">endpoint</param>
        [JsonConstructor]
        public Error(CodeEnum code, string description, DateTime timestamp, string endpoint)
        {
            Code = code;
            Description = description;
            Timestamp = timestamp;
            Endpoint = endpoint;
        }
        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [JsonPropertyName("code")]
        public CodeEnum Code { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [JsonPropertyName("description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Timestamp
        /// </summary>
        [JsonPropertyName("timestamp")]
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Gets or Sets Endpoint
        /// </summary>
        [JsonPropertyName("endpoint")]
        public string Endpoint { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Error {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  Timestamp: ").Append(Timestamp).Append("\n");
            sb.Append("  Endpoint: ").Append(Endpoint).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // There are no property-level rules to check. Required and non-null fields are
            // enforced only by ErrorJsonConverter.Read.
            yield break;
        }
    }
}
