using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Defines BgStandingOrderFrequency
    /// </summary>
    [JsonConverter(typeof(BgStandingOrderFrequencyJsonConverter))]
    public enum BgStandingOrderFrequency
    {
        /// <summary>
        /// Enum DAILY for value: DAILY
        /// </summary>
        DAILY = 1,

        /// <summary>
        /// Enum WEEKLY for value: WEEKLY
        /// </summary>
        WEEKLY = 2,

        /// <summary>
        /// Enum EVERYTWOWEEKS for value: EVERY_TWO_WEEKS
        /// </summary>
        EVERYTWOWEEKS = 3,

        /// <summary>
        /// Enum MONTHLY for value: MONTHLY
        /// </summary>
        MONTHLY = 4,

        /// <summary>
        /// Enum EVERYTWOMONTHS for value: EVERY_TWO_MONTHS
        /// </summary>
        EVERYTWOMONTHS = 5,

        /// <summary>
        /// Enum QUARTERLY for value: QUARTERLY
        /// </summary>
        QUARTERLY = 6,

        /// <summary>
        /// Enum SEMIANNUAL for value: SEMI_ANNUAL
        /// </summary>
        SEMIANNUAL = 7,

        /// <summary>
        /// Enum ANNUAL for value: ANNUAL
        /// </summary>
        ANNUAL = 8,

        /// <summary>
        /// Enum MONTHLYVARIABLE for value: MONTHLY_VARIABLE
        /// </summary>
        MONTHLYVARIABLE = 9
    }

    /// <summary>
    /// Converts <see cref="BgStandingOrderFrequency"/> to and from the JSON value
    /// </summary>
    public static class BgStandingOrderFrequencyValueConverter
    {
        /// <summary>
        /// Converts to <see cref="BgStandingOrderFrequency"/> from the JSON value
        /// </summary>
        public static BgStandingOrderFrequency FromString(string value)
        {
            // Matching is ordinal and case sensitive, so "daily" does not match. Unknown text
            // throws here, whereas FromStringOrDefault returns null.
            if (value.Equals("DAILY"))
                return BgStandingOrderFrequency.DAILY;

            if (value.Equals("WEEKLY"))
                return BgStandingOrderFrequency.WEEKLY;

            if (value.Equals("EVERY_TWO_WEEKS"))
                return BgStandingOrderFrequency.EVERYTWOWEEKS;

            if (value.Equals("MONTHLY"))
                return BgStandingOrderFrequency.MONTHLY;

            if (value.Equals("EVERY_TWO_MONTHS"))
                return BgStandingOrderFrequency.EVERYTWOMONTHS;

            if (value.Equals("QUARTERLY"))
                return BgStandingOrderFrequency.QUARTERLY;

            if (value.Equals("SEMI_ANNUAL"))
                return BgStandingOrderFrequency.SEMIANNUAL;

            if (value.Equals("ANNUAL"))
                return BgStandingOrderFrequency.ANNUAL;

            if (value.Equals("MONTHLY_VARIABLE"))
                return BgStandingOrderFrequency.MONTHLYVARIABLE;

            throw new NotImplementedException($"Could not convert value to type BgStandingOrderFrequency: '{value}'");
        }

        /// <summary>
        /// Converts to <see cref="BgStandingOrderFrequency"/> from the JSON value
        /// </summary>
        public static BgStandingOrderFrequency? FromStringOrDefault(string value)
        {
            // This uses the same mapping as FromString, but unknown text gives null instead of an
            // exception. The order converter relies on this to report the field as null.
            if (value.Equals("DAILY"))
                return BgStandingOrderFrequency.DAILY;

            if (value.Equals("WEEKLY"))
                return BgStandingOrderFrequency.WEEKLY;

            if (value.Equals("EVERY_TWO_WEEKS"))
                return BgStandingOrderFrequency.EVERYTWOWEEKS;

            if (value.Equals("MONTHLY"))
                return BgStandingOrderFrequency.MONTHLY;

            if (value.Equals("EVERY_TWO_MONTHS"))
                return BgStandingOrderFrequency.EVERYTWOMONTHS;

            if (value.Equals("QUARTERLY"))
                return BgStandingOrderFrequency.QUARTERLY;

            if (value.Equals("SEMI_ANNUAL"))
                return BgStandingOrderFrequency.SEMIANNUAL;

            if (value.Equals("ANNUAL"))
                return BgStandingOrderFrequency.ANNUAL;

            if (value.Equals("MONTHLY_VARIABLE"))
                return BgStandingOrderFrequency.MONTHLYVARIABLE;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="BgStandingOrderFrequency"/> to the json value
        /// </summary>
        public static string ToJsonValue(BgStandingOrderFrequency value)
        {
            // This is the inverse of FromString. An integer outside 1 to 9 cast to the enum falls
            // through to the exception.
            if (value == BgStandingOrderFrequency.DAILY)
                return "DAILY";

            if (value == BgStandingOrderFrequency.WEEKLY)
                return "WEEKLY";

            if (value == BgStandingOrderFrequency.EVERYTWOWEEKS)
                return "EVERY_TWO_WEEKS";

            if (value == BgStandingOrderFrequency.MONTHLY)
                return "MONTHLY";

            if (value == BgStandingOrderFrequency.EVERYTWOMONTHS)
                return "EVERY_TWO_MONTHS";

            if (value == BgStandingOrderFrequency.QUARTERLY)
                return "QUARTERLY";

            if (value == BgStandingOrderFrequency.SEMIANNUAL)
                return "SEMI_ANNUAL";

            if (value == BgStandingOrderFrequency.ANNUAL)
                return "ANNUAL";

            if (value == BgStandingOrderFrequency.MONTHLYVARIABLE)
                return "MONTHLY_VARIABLE";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="BgStandingOrderFrequency"/>
    /// </summary>
    public class BgStandingOrderFrequencyJsonConverter : JsonConverter<BgStandingOrderFrequency>
    {
        /// <summary>
        /// Returns the <see cref="BgStandingOrderFrequency"/> from the Json object
        /// </summary>
        public override BgStandingOrderFrequency Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws unless the token is a string or null. A null or unknown name ends
            // in JsonException, not in a null result.
            string? rawValue = reader.GetString();
            if (rawValue != null && BgStandingOrderFrequencyValueConverter.FromStringOrDefault(rawValue) is { } value)
                return value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="BgStandingOrderFrequency"/> to JSON
        /// </summary>
        public override void Write(Utf8JsonWriter writer, BgStandingOrderFrequency bgStandingOrderFrequency, JsonSerializerOptions options)
        {
            // The text written is the JSON name with underscores, for example EVERYTWOWEEKS
            // becomes "EVERY_TWO_WEEKS", so reading it back gives the same member.
            writer.WriteStringValue(BgStandingOrderFrequencyValueConverter.ToJsonValue(bgStandingOrderFrequency));
        }
    }
}
