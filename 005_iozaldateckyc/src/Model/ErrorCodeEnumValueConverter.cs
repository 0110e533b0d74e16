/*
 * Translates between the underscore-separated strings used in JSON and ErrorCodeEnum members,
 * whose names drop the underscores. FromString and FromStringOrDefault walk the same chain of
 * ordinal, case-sensitive comparisons and differ only in how an unmatched string ends: the first
 * throws, the second returns null. ToJsonValue runs the mapping in reverse. The JSON converters
 * for ErrorCodeEnum and its nullable form read through FromStringOrDefault, turning its null into
 * a JsonException, and write through ToJsonValue, so a new code must be added to all three methods
 * to survive a round trip.
 */
using System;

namespace io.zaldatec.kyc.Model;

    /// <summary>
    /// Has no fields, so calls share no state and need no setup or ordering.
    /// </summary>
    public static class ErrorCodeEnumValueConverter
    {
        /// <summary>
        /// Converts a <see cref="String"/> to a <see cref="ErrorCodeEnum"/>
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The enum value.</returns>
        public static ErrorCodeEnum FromString(string value)
        {
            // string.Equals(string) compares ordinally and case-sensitively, so "timeout" or "
            // TIMEOUT" match nothing; value must be non-null, because calling Equals on null
            // throws NullReferenceException before any mapping is tried.
            if (value.Equals("IMPORT_CREATION"))
                return ErrorCodeEnum.IMPORTCREATION;
                
            if (value.Equals("IMPORT_FAILED"))
                return ErrorCodeEnum.IMPORTFAILED;
                
            if (value.Equals("NOT_IMPORTED"))
                return ErrorCodeEnum.NOTIMPORTED;
                
            if (value.Equals("PAYMENT_CREATION"))
                return ErrorCodeEnum.PAYMENTCREATION;
                
            if (value.Equals("PAYMENT_FAILED"))
                return ErrorCodeEnum.PAYMENTFAILED;
                
            if (value.Equals("WEB_FORM"))
                return ErrorCodeEnum.WEBFORM;
                
            if (value.Equals("BANK_DATA"))
                return ErrorCodeEnum.BANKDATA;
                
            if (value.Equals("PAYMENT_DATA"))
                return ErrorCodeEnum.PAYMENTDATA;
                
            if (value.Equals("TIMEOUT"))
                return ErrorCodeEnum.TIMEOUT;
                
            if (value.Equals("INTERNAL_ERROR"))
                return ErrorCodeEnum.INTERNALERROR;
                
            if (value.Equals("USER_ABORT"))
                return ErrorCodeEnum.USERABORT;
                
            // Example: "BANK_SERVER_REJECTION" passes the eleven earlier checks and returns
            // BANKSERVERREJECTION; ToJsonValue maps that member back to the same string.
            if (value.Equals("BANK_SERVER_REJECTION"))
                return ErrorCodeEnum.BANKSERVERREJECTION;
                
            if (value.Equals("NO_ACCOUNTS_FOR_TYPE_LIST"))
                return ErrorCodeEnum.NOACCOUNTSFORTYPELIST;
                
            if (value.Equals("UNDETERMINED_BANK"))
                return ErrorCodeEnum.UNDETERMINEDBANK;
                
            if (value.Equals("INTERRUPTED"))
                return ErrorCodeEnum.INTERRUPTED;
                
            if (value.Equals("UNSUPPORTED_ORDER"))
                return ErrorCodeEnum.UNSUPPORTEDORDER;
                
            if (value.Equals("UNEXPECTED_ACCESS_RESPONSE"))
                return ErrorCodeEnum.UNEXPECTEDACCESSRESPONSE;
                
            // Reached after all 17 comparisons miss; the message embeds the unmatched input so the
            // offending string shows up wherever the exception is logged.
            throw new NotImplementedException($"Could not convert value to type ErrorCodeEnum: '{value}'");
        }

        /// <summary>
        /// Converts a <see cref="String"/> to a <see cref="ErrorCodeEnum"/> or <c>null</c>
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The enum value or null</returns>
        public static ErrorCodeEnum? FromStringOrDefault(string value)
        {
            // Same table as FromString, in the same order; the strings are all distinct, so the
            // order affects only how many comparisons run, not which member is returned.
            if (value.Equals("IMPORT_CREATION"))
                return ErrorCodeEnum.IMPORTCREATION;
            
            if (value.Equals("IMPORT_FAILED"))
                return ErrorCodeEnum.IMPORTFAILED;
            
            if (value.Equals("NOT_IMPORTED"))
                return ErrorCodeEnum.NOTIMPORTED;
            
            if (value.Equals("PAYMENT_CREATION"))
                return ErrorCodeEnum.PAYMENTCREATION;
            
            if (value.Equals("PAYMENT_FAILED"))
                return ErrorCodeEnum.PAYMENTFAILED;
            
            if (value.Equals("WEB_FORM"))
                return ErrorCodeEnum.WEBFORM;
            
            if (value.Equals("BANK_DATA"))
                return ErrorCodeEnum.BANKDATA;
            
            if (value.Equals("PAYMENT_DATA"))
                return ErrorCodeEnum.PAYMENTDATA;
            
            if (value.Equals("TIMEOUT"))
                return ErrorCodeEnum.TIMEOUT;
            
            if (value.Equals("INTERNAL_ERROR"))
                return ErrorCodeEnum.INTERNALERROR;
            
            if (value.Equals("USER_ABORT"))
                return ErrorCodeEnum.USERABORT;
            
            if (value.Equals("BANK_SERVER_REJECTION"))
                return ErrorCodeEnum.BANKSERVERREJECTION;
            
            if (value.Equals("NO_ACCOUNTS_FOR_TYPE_LIST"))
                return ErrorCodeEnum.NOACCOUNTSFORTYPELIST;
            
            if (value.Equals("UNDETERMINED_BANK"))
                return ErrorCodeEnum.UNDETERMINEDBANK;
            
            if (value.Equals("INTERRUPTED"))
                return ErrorCodeEnum.INTERRUPTED;
            
            if (value.Equals("UNSUPPORTED_ORDER"))
                return ErrorCodeEnum.UNSUPPORTEDORDER;
            
            if (value.Equals("UNEXPECTED_ACCESS_RESPONSE"))
                return ErrorCodeEnum.UNEXPECTEDACCESSRESPONSE;
            
            // Returning null instead of throwing leaves the decision to the caller; the JSON
            // converters map it to JsonException, so an unrecognized code in a payload stops
            // deserialization there.
            return null;
        }

        /// <summary>
        /// Converts the enum value to its <see cref="String"/> equivalent.
        /// </summary>
        /// <param name="value">The enum value to convert.</param>
        public static string ToJsonValue(ErrorCodeEnum value)
        {
            // Needed because the enum's own ToString would give the member name without
            // underscores, for example "NOTIMPORTED" instead of "NOT_IMPORTED".
            if (value == ErrorCodeEnum.IMPORTCREATION)
                return "IMPORT_CREATION";
                
            if (value == ErrorCodeEnum.IMPORTFAILED)
                return "IMPORT_FAILED";
                
            if (value == ErrorCodeEnum.NOTIMPORTED)
                return "NOT_IMPORTED";
                
            if (value == ErrorCodeEnum.PAYMENTCREATION)
                return "PAYMENT_CREATION";
                
            if (value == ErrorCodeEnum.PAYMENTFAILED)
                return "PAYMENT_FAILED";
                
            if (value == ErrorCodeEnum.WEBFORM)
                return "WEB_FORM";
                
            if (value == ErrorCodeEnum.BANKDATA)
                return "BANK_DATA";
                
            if (value == ErrorCodeEnum.PAYMENTDATA)
                return "PAYMENT_DATA";
                
            if (value == ErrorCodeEnum.TIMEOUT)
                return "TIMEOUT";
                
            if (value == ErrorCodeEnum.INTERNALERROR)
                return "INTERNAL_ERROR";
                
            if (value == ErrorCodeEnum.USERABORT)
                return "USER_ABORT";
                
            if (value == ErrorCodeEnum.BANKSERVERREJECTION)
                return "BANK_SERVER_REJECTION";
                
            if (value == ErrorCodeEnum.NOACCOUNTSFORTYPELIST)
                return "NO_ACCOUNTS_FOR_TYPE_LIST";
                
            if (value == ErrorCodeEnum.UNDETERMINEDBANK)
                return "UNDETERMINED_BANK";
                
            if (value == ErrorCodeEnum.INTERRUPTED)
                return "INTERRUPTED";
                
            if (value == ErrorCodeEnum.UNSUPPORTEDORDER)
                return "UNSUPPORTED_ORDER";
                
            if (value == ErrorCodeEnum.UNEXPECTEDACCESSRESPONSE)
                return "UNEXPECTED_ACCESS_RESPONSE";
                
            // Reached for any value outside the listed members, such as an integer cast to
            // ErrorCodeEnum; for such a value the interpolated text is the number itself.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
