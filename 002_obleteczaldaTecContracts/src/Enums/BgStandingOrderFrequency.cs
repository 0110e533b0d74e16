namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access BgStandingOrderFrequency (bank-side standing orders).
    /// </summary>
    public enum BgStandingOrderFrequency
    {
        DAILY = 1,
        WEEKLY = 2,
        EVERYTWOWEEKS = 3,
        MONTHLY = 4,
        EVERYTWOMONTHS = 5,
        QUARTERLY = 6,
        SEMIANNUAL = 7,
        ANNUAL = 8,
        MONTHLYVARIABLE = 9
    }
}
