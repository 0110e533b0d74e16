using System;

namespace io.zaldatec.kyc.Model;

    /// <summary>
    /// Maps account-holder types to and from their JSON text. The string lists in the three methods
    /// must stay in step, so adding a member means adding it in each.
    /// </summary>
    public static class AccountHolderTypeEnumValueConverter
    {
        /// <summary>
        /// Converts a <see cref="String"/> to a <see cref="AccountHolderTypeEnum"/>
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The enum value.</returns>
        public static AccountHolderTypeEnum FromString(string value)
        {
            // Matching uses string.Equals, which is ordinal and case-sensitive, so "private" does
            // not match. A null value throws NullReferenceException before any comparison is made.
            if (value.Equals("PRIVATE"))
                return AccountHolderTypeEnum.PRIVATE;
                
            if (value.Equals("JOINT"))
                return AccountHolderTypeEnum.JOINT;
                
            if (value.Equals("COMPANY"))
                return AccountHolderTypeEnum.COMPANY;
                
            if (value.Equals("UNKNOWN"))
                return AccountHolderTypeEnum.UNKNOWN;
                
            // Any text outside the four known values ends here. Callers that need a null result
            // instead of an exception use FromStringOrDefault.
            throw new NotImplementedException($"Could not convert value to type AccountHolderTypeEnum: '{value}'");
        }

        /// <summary>
        /// Converts a <see cref="String"/> to a <see cref="AccountHolderTypeEnum"/> or <c>null</c>
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The enum value or null</returns>
        public static AccountHolderTypeEnum? FromStringOrDefault(string value)
        {
            // Uses the same ordinal, case-sensitive matching as FromString. A null argument still
            // throws, because Equals is called on it.
            if (value.Equals("PRIVATE"))
                return AccountHolderTypeEnum.PRIVATE;
            
            if (value.Equals("JOINT"))
                return AccountHolderTypeEnum.JOINT;
            
            if (value.Equals("COMPANY"))
                return AccountHolderTypeEnum.COMPANY;
            
            if (value.Equals("UNKNOWN"))
                return AccountHolderTypeEnum.UNKNOWN;
            
            // Unknown text gives null rather than an exception, and the JSON converters rely on
            // this to raise JsonException themselves.
            return null;
        }

        /// <summary>
        /// Converts the enum value to its <see cref="String"/> equivalent.
        /// </summary>
        /// <param name="value">The enum value to convert.</param>
        public static string ToJsonValue(AccountHolderTypeEnum value)
        {
            if (value == AccountHolderTypeEnum.PRIVATE)
                return "PRIVATE";
                
            if (value == AccountHolderTypeEnum.JOINT)
                return "JOINT";
                
            if (value == AccountHolderTypeEnum.COMPANY)
                return "COMPANY";
                
            if (value == AccountHolderTypeEnum.UNKNOWN)
                return "UNKNOWN";
                
            // Reached only for a value outside the four named members, for example a number cast
            // to the enum.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
