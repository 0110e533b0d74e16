/*
 * Maps StandingOrderFrequency values to and from their JSON codes with one fixed five-entry table,
 * repeated in three methods that must be kept in step. FromString and FromStringOrDefault both
 * read codes and differ only on an unknown code: the first throws, the second returns null so the
 * caller can raise its own error. ToJsonValue writes the code. For each of the five values,
 * writing and then reading with either method gives back the same value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model;

    /// <summary>
    /// A converter for StandingOrderFrequency values
    /// </summary>
    public static class StandingOrderFrequencyValueConverter
    {
        /// <summary>
        /// Converts the string value to the Enumeration
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="StandingOrderFrequency"/></returns>
        public static StandingOrderFrequency FromString(string value)
        {
            // Matching is ordinal and case-sensitive: "QUARTERLY" matches, but "quarterly" or "
            // QUARTERLY" do not. The value must not be null, because Equals is called on it.
            if (value.Equals("MONTHLY"))
                return StandingOrderFrequency.MONTHLY;
        
            // The JSON code has underscores and the enum member does not, so "EVERY_TWO_MONTHS"
            // maps to EVERYTWOMONTHS.
            if (value.Equals("EVERY_TWO_MONTHS"))
                return StandingOrderFrequency.EVERYTWOMONTHS;
        
            if (value.Equals("QUARTERLY"))
                return StandingOrderFrequency.QUARTERLY;
        
            if (value.Equals("SEMI_ANNUAL"))
                return StandingOrderFrequency.SEMIANNUAL;
        
            if (value.Equals("ANNUAL"))
                return StandingOrderFrequency.ANNUAL;
        
            throw new NotImplementedException($"Could not convert value to type StandingOrderFrequency: '{value}'");
        }

        /// <summary>
        /// Converts the string value to the Nullable Enumeration
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="StandingOrderFrequency"/></returns>
        public static StandingOrderFrequency? FromStringOrDefault(string value)
        {
            if (value.Equals("MONTHLY"))
                return StandingOrderFrequency.MONTHLY;
        
            if (value.Equals("EVERY_TWO_MONTHS"))
                return StandingOrderFrequency.EVERYTWOMONTHS;
        
            if (value.Equals("QUARTERLY"))
                return StandingOrderFrequency.QUARTERLY;
        
            if (value.Equals("SEMI_ANNUAL"))
                return StandingOrderFrequency.SEMIANNUAL;
        
            if (value.Equals("ANNUAL"))
                return StandingOrderFrequency.ANNUAL;
        
            // Null means the code is not known; the JSON converters turn it into an exception.
            return null;
        }

        /// <summary>
        /// Converts the Enumeration to the JSON value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>String</returns>
        public static string ToJsonValue(StandingOrderFrequency value)
        {
            if (value == StandingOrderFrequency.MONTHLY)
                return "MONTHLY";
        
            if (value == StandingOrderFrequency.EVERYTWOMONTHS)
                return "EVERY_TWO_MONTHS";
        
            if (value == StandingOrderFrequency.QUARTERLY)
                return "QUARTERLY";
        
            if (value == StandingOrderFrequency.SEMIANNUAL)
                return "SEMI_ANNUAL";
        
            if (value == StandingOrderFrequency.ANNUAL)
                return "ANNUAL";
        
            // Reached only by a value outside the five members, for example an integer cast to the
            // enum.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
