namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access AccountType; 001 casts between them by number.
    /// </summary>
    public enum AccountType
    {
        Checking = 1,
        Savings = 2,
        CreditCard = 3,
        Security = 4,
        Loan = 5,
        Membership = 6,
        Bausparen = 7
    }
}
