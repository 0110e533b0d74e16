namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access CategorizationStatus.
    /// </summary>
    public enum CategorizationStatus
    {
        PENDING = 1,
        INPROGRESS = 2,
        READY = 3
    }
}
