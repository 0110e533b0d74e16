namespace io.zaldatec.access.Model;

/// <summary>
/// Converts <see cref="V2OrderInitiationStatus" /> to and from the JSON value
/// </summary>
public static class V2OrderInitiationStatusValueConverter
{
    /// <summary>
    /// Converts the JSON value to the <see cref="V2OrderInitiationStatus" />, or null if the value is unknown
    /// </summary>
    public static V2OrderInitiationStatus? FromStringOrDefault(string value)
    {
        if (value.Equals("OPEN"))
            return V2OrderInitiationStatus.OPEN;

        if (value.Equals("PENDING"))
            return V2OrderInitiationStatus.PENDING;

        if (value.Equals("SUCCESSFUL"))
            return V2OrderInitiationStatus.SUCCESSFUL;

        if (value.Equals("NOT_SUCCESSFUL"))
            return V2OrderInitiationStatus.NOTSUCCESSFUL;

        if (value.Equals("DISCARDED"))
            return V2OrderInitiationStatus.DISCARDED;

        if (value.Equals("UNKNOWN"))
            return V2OrderInitiationStatus.UNKNOWN;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="V2OrderInitiationStatus" /> to the JSON value
    /// </summary>
    public static string ToJsonValue(V2OrderInitiationStatus value)
    {
        if (value == V2OrderInitiationStatus.OPEN)
            return "OPEN";

        if (value == V2OrderInitiationStatus.PENDING)
            return "PENDING";

        if (value == V2OrderInitiationStatus.SUCCESSFUL)
            return "SUCCESSFUL";

        if (value == V2OrderInitiationStatus.NOTSUCCESSFUL)
            return "NOT_SUCCESSFUL";

        if (value == V2OrderInitiationStatus.DISCARDED)
            return "DISCARDED";

        if (value == V2OrderInitiationStatus.UNKNOWN)
            return "UNKNOWN";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
