namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access MandatorLicense.
    /// </summary>
    public enum MandatorLicense
    {
        UNLICENSED = 1,
        AISP = 2,
        PISP = 3,
        FULLYLICENSED = 4
    }
}
