namespace io.zaldatec.access.Model;

/// <summary>
/// Converts <see cref="BankingInterface" /> to and from the JSON value
/// </summary>
public static class BankingInterfaceValueConverter
{
    /// <summary>
    /// Converts the JSON value to the <see cref="BankingInterface" />, or null if the value is unknown
    /// </summary>
    public static BankingInterface? FromStringOrDefault(string value)
    {
        if (value.Equals("WEBSCRAPER"))
            return BankingInterface.WEBSCRAPER;

        if (value.Equals("FINTSSERVER"))
            return BankingInterface.FINTSSERVER;

        if (value.Equals("XS2A"))
            return BankingInterface.XS2A;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="BankingInterface" /> to the JSON value
    /// </summary>
    public static string ToJsonValue(BankingInterface value)
    {
        if (value == BankingInterface.WEBSCRAPER)
            return "WEBSCRAPER";

        if (value == BankingInterface.FINTSSERVER)
            return "FINTSSERVER";

        if (value == BankingInterface.XS2A)
            return "XS2A";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
