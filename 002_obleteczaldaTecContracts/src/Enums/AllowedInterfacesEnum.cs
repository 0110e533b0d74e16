namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as web form AllowedInterface (XS2A first, unlike BankingInterface).
    /// </summary>
    public enum AllowedInterfacesEnum
    {
        XS2A = 1,
        FINTSSERVER = 2,
        WEBSCRAPER = 3
    }
}
