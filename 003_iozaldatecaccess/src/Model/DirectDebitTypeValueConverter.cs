using System;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Converts <see cref="DirectDebitType"/> to and from <see cref="string"/>
    /// </summary>
    public static class DirectDebitTypeValueConverter
    {
        /// <summary>
        /// Converts the <see cref="string"/> to a <see cref="DirectDebitType"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DirectDebitType FromString(string value)
        {
            // The comparison is exact and case-sensitive, so "basic" is not accepted.
            if (value.Equals("B2B"))
                return DirectDebitType.B2B;

            if (value.Equals("BASIC"))
                return DirectDebitType.BASIC;

            // An unmatched string throws NotImplementedException, and FromStringOrDefault returns
            // null instead.
            throw new NotImplementedException($"Could not convert value to type DirectDebitType: '{value}'");
        }

        /// <summary>
        /// Converts the <see cref="string"/> to a <see cref="DirectDebitType?"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DirectDebitType? FromStringOrDefault(string value)
        {
            if (value.Equals("B2B"))
                return DirectDebitType.B2B;

            if (value.Equals("BASIC"))
                return DirectDebitType.BASIC;

            // A null return means the code is unknown, and the JSON converters reject it.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="DirectDebitType"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(DirectDebitType value)
        {
            if (value == DirectDebitType.B2B)
                return "B2B";

            if (value == DirectDebitType.BASIC)
                return "BASIC";

            // This is reached only by an undefined numeric enum value.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
