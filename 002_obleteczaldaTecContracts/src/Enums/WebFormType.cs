namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Starts at 1; 0 is not a named form type.
    /// </summary>
    public enum WebFormType
    {
        BANK_CONNECTION_IMPORT = 1,
        BANK_CONNECTION_UPDATE = 2,
        PAYMENT_WITH_ACCOUNT_ID = 3,
        STANDALONE_PAYMENT = 4,
        STANDING_ORDER = 5,
        DIRECT_DEBIT_WITH_ACCOUNT_ID = 6
    }
}
