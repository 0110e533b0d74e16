namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as web form StandingOrderDetails.FrequencyEnum.
    /// </summary>
    public enum FrequencyEnum
    {
        MONTHLY = 1,
        EVERYTWOMONTHS = 2,
        QUARTERLY = 3,
        SEMIANNUAL = 4,
        ANNUAL = 5
    }
}
