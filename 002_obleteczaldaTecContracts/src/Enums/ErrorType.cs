namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access ErrorType.
    /// </summary>
    public enum ErrorType
    {
        BUSINESS = 1,
        TECHNICAL = 2
    }
}
