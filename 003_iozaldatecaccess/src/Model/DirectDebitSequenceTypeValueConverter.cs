using System;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Converts <see cref="DirectDebitSequenceType"/> to and from <see cref="string"/>
    /// </summary>
    public static class DirectDebitSequenceTypeValueConverter
    {
        /// <summary>
        /// Converts the <see cref="string"/> to a <see cref="DirectDebitSequenceType"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DirectDebitSequenceType FromString(string value)
        {
            // Matching is an exact, case-sensitive comparison, so "ooff" does not match.
            if (value.Equals("OOFF"))
                return DirectDebitSequenceType.OOFF;

            if (value.Equals("FRST"))
                return DirectDebitSequenceType.FRST;

            if (value.Equals("RCUR"))
                return DirectDebitSequenceType.RCUR;

            if (value.Equals("FNAL"))
                return DirectDebitSequenceType.FNAL;

            // An unknown value throws NotImplementedException, and callers that need null instead
            // use FromStringOrDefault.
            throw new NotImplementedException($"Could not convert value to type DirectDebitSequenceType: '{value}'");
        }

        /// <summary>
        /// Converts the <see cref="string"/> to a <see cref="DirectDebitSequenceType?"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DirectDebitSequenceType? FromStringOrDefault(string value)
        {
            if (value.Equals("OOFF"))
                return DirectDebitSequenceType.OOFF;

            if (value.Equals("FRST"))
                return DirectDebitSequenceType.FRST;

            if (value.Equals("RCUR"))
                return DirectDebitSequenceType.RCUR;

            if (value.Equals("FNAL"))
                return DirectDebitSequenceType.FNAL;

            // A null return signals an unknown code, and the JSON converters turn it into
            // JsonException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="DirectDebitSequenceType"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(DirectDebitSequenceType value)
        {
            if (value == DirectDebitSequenceType.OOFF)
                return "OOFF";

            if (value == DirectDebitSequenceType.FRST)
                return "FRST";

            if (value == DirectDebitSequenceType.RCUR)
                return "RCUR";

            if (value == DirectDebitSequenceType.FNAL)
                return "FNAL";

            // This is reached only by an enum value cast from an undefined number.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
