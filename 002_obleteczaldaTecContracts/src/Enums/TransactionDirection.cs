namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access TransactionDirection.
    /// </summary>
    public enum TransactionDirection
    {
        Spending = 1,
        Income = 2
    }
}
