namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as kyc IbanNameCheckResultNameMatchEnum.
    /// </summary>
    public enum IbanNameCheckResultNameMatch
    {
        MTCH = 1,
        CMTC = 2,
        NMTC = 3,
        NOAP = 4
    }
}
