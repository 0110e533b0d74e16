using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model;

/// <summary>
/// A Json converter for type <see cref="SecurityPositionQuoteType" />
/// </summary>
public static class SecurityPositionQuoteTypeValueConverter
{
    /// <summary>
    /// Converts the <see cref="string"/> to the corresponding <see cref="SecurityPositionQuoteType"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="SecurityPositionQuoteType"/></returns>
    /// <exception cref="NotImplementedException"></exception>
    public static SecurityPositionQuoteType FromString(string value)
    {
        // Matching is ordinal and case-sensitive, so only the exact strings "ACTU" and "PERC" are
        // accepted.
        if (value.Equals("ACTU"))
            return SecurityPositionQuoteType.ACTU;

        if (value.Equals("PERC"))
            return SecurityPositionQuoteType.PERC;

        throw new NotImplementedException($"Could not convert value to type SecurityPositionQuoteType: '{value}'");
    }

    /// <summary>
    /// Converts the <see cref="string"/> to the corresponding <see cref="SecurityPositionQuoteType"/>?
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="SecurityPositionQuoteType"/>?</returns>
    public static SecurityPositionQuoteType? FromStringOrDefault(string value)
    {
        if (value.Equals("ACTU"))
            return SecurityPositionQuoteType.ACTU;

        if (value.Equals("PERC"))
            return SecurityPositionQuoteType.PERC;

        // Null signals an unrecognised string. SecurityJsonConverter rejects a set-but-null
        // quoteType afterwards.
        return null;
    }

    /// <summary>
    /// Converts the <see cref="SecurityPositionQuoteType"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns>Json value</returns>
    /// <exception cref="NotImplementedException"></exception>
    public static string ToJsonValue(SecurityPositionQuoteType value)
    {
        if (value == SecurityPositionQuoteType.ACTU)
            return "ACTU";

        if (value == SecurityPositionQuoteType.PERC)
            return "PERC";

        // Reached only for a value other than ACTU or PERC, such as an integer cast to the enum.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
