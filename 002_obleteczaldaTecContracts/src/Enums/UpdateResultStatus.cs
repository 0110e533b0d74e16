namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access UpdateResultStatus; 001 casts between them by number.
    /// </summary>
    public enum UpdateResultStatus
    {
    }
}
