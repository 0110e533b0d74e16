namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access BankConnection.UpdateStatusEnum; 001 casts between them by number.
    /// </summary>
    public enum BankConnectionUpdateStatusEnum
    {
        READY = 1
    }
}
