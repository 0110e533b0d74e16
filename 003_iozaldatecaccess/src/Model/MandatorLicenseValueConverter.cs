namespace io.zaldatec.access.Model;

/// <summary>
/// Converts <see cref="MandatorLicense" /> to and from the JSON value
/// </summary>
public static class MandatorLicenseValueConverter
{
    /// <summary>
    /// Converts the JSON value to the <see cref="MandatorLicense" />, or null if the value is unknown
    /// </summary>
    public static MandatorLicense? FromStringOrDefault(string value)
    {
        if (value.Equals("UNLICENSED"))
            return MandatorLicense.UNLICENSED;

        if (value.Equals("AISP"))
            return MandatorLicense.AISP;

        if (value.Equals("PISP"))
            return MandatorLicense.PISP;

        if (value.Equals("FULLYLICENSED"))
            return MandatorLicense.FULLYLICENSED;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="MandatorLicense" /> to the JSON value
    /// </summary>
    public static string ToJsonValue(MandatorLicense value)
    {
        if (value == MandatorLicense.UNLICENSED)
            return "UNLICENSED";

        if (value == MandatorLicense.AISP)
            return "AISP";

        if (value == MandatorLicense.PISP)
            return "PISP";

        if (value == MandatorLicense.FULLYLICENSED)
            return "FULLYLICENSED";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
