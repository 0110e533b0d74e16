namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access BankConsentStatus.
    /// </summary>
    public enum BankConsentStatus
    {
        PRESENT = 1,
        NOTPRESENT = 2
    }
}
