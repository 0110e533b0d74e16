namespace io.zaldatec.access.Model;

/// <summary>
/// Converts <see cref="OrderInitiationStatus" /> to and from the JSON value
/// </summary>
public static class OrderInitiationStatusValueConverter
{
    /// <summary>
    /// Converts the JSON value to the <see cref="OrderInitiationStatus" />, or null if the value is unknown
    /// </summary>
    public static OrderInitiationStatus? FromStringOrDefault(string value)
    {
        if (value.Equals("OPEN"))
            return OrderInitiationStatus.OPEN;

        if (value.Equals("PENDING"))
            return OrderInitiationStatus.PENDING;

        if (value.Equals("SUCCESSFUL"))
            return OrderInitiationStatus.SUCCESSFUL;

        if (value.Equals("NOT_SUCCESSFUL"))
            return OrderInitiationStatus.NOTSUCCESSFUL;

        if (value.Equals("DISCARDED"))
            return OrderInitiationStatus.DISCARDED;

        if (value.Equals("UNKNOWN"))
            return OrderInitiationStatus.UNKNOWN;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="OrderInitiationStatus" /> to the JSON value
    /// </summary>
    public static string ToJsonValue(OrderInitiationStatus value)
    {
        if (value == OrderInitiationStatus.OPEN)
            return "OPEN";

        if (value == OrderInitiationStatus.PENDING)
            return "PENDING";

        if (value == OrderInitiationStatus.SUCCESSFUL)
            return "SUCCESSFUL";

        if (value == OrderInitiationStatus.NOTSUCCESSFUL)
            return "NOT_SUCCESSFUL";

        if (value == OrderInitiationStatus.DISCARDED)
            return "DISCARDED";

        if (value == OrderInitiationStatus.UNKNOWN)
            return "UNKNOWN";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
