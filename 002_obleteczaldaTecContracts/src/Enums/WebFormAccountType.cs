namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Numbering starts at 1, so 0 in a list element is not a named account type.
    /// </summary>
    public enum WebFormAccountType
    {
        BAUSPAREN = 1,
        CHECKING = 2,
        CREDITCARD = 3,
        LOAN = 4,
        MEMBERSHIP = 5,
        SAVINGS = 6,
        SECURITY = 7
    }
}
