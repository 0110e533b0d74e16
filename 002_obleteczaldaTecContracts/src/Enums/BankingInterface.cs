namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access BankingInterface.
    /// </summary>
    public enum BankingInterface
    {
        WEBSCRAPER = 1,
        FINTSSERVER = 2,
        XS2A = 3
    }
}
