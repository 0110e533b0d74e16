using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Converts <see cref="AllowedInterface" to and from the JSON value or String./>
    /// </summary>
    public static class AllowedInterfaceValueConverter
    {
        /// <summary>
        /// Converts the String to the enum value./>
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The value converted.</returns>
        public static AllowedInterface FromString(String value)
        {
            // The wire names carry underscores ("WEB_SCRAPER", "FINTS_SERVER") that the enum
            // member names drop, so the mapping must stay explicit. Matching is case sensitive,
            // and a null value throws.
            if (value.Equals("WEB_SCRAPER"))
                return AllowedInterface.WEBSCRAPER;
            if (value.Equals("FINTS_SERVER"))
                return AllowedInterface.FINTSSERVER;
            if (value.Equals("XS2A"))
                return AllowedInterface.XS2A;
            throw new NotImplementedException($"Could not convert value to type AllowedInterface: '{value}'");
        }

        /// <summary>
        /// Converts the String to the enum value./>
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The value converted.</returns>
        public static AllowedInterface? FromStringOrDefault(String value)
        {
            // This is the lenient variant, which gives null for an unrecognised value instead of
            // throwing.
            if (value.Equals("WEB_SCRAPER"))
                return AllowedInterface.WEBSCRAPER;
            if (value.Equals("FINTS_SERVER"))
                return AllowedInterface.FINTSSERVER;
            if (value.Equals("XS2A"))
                return AllowedInterface.XS2A;
            return null;
        }

        /// <summary>
        /// Converts the enum value to the Json value./>
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The value converted.</returns>
        public static string ToJsonValue(AllowedInterface value)
        {
            // This must stay the exact inverse of FromString for every member, or a value will not
            // round-trip. An integer cast that matches no member throws.
            if (value == AllowedInterface.WEBSCRAPER)
                return "WEB_SCRAPER";
            if (value == AllowedInterface.FINTSSERVER)
                return "FINTS_SERVER";
            if (value == AllowedInterface.XS2A)
                return "XS2A";
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
