namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access PaymentType (order of its value converter).
    /// </summary>
    public enum PaymentType
    {
        MONEYTRANSFER = 1,
        DIRECTDEBIT = 2
    }
}
