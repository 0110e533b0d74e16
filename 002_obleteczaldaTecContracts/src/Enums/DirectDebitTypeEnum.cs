namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as web form DirectDebitWithAccountDetails.DirectDebitTypeEnum.
    /// </summary>
    public enum DirectDebitTypeEnum
    {
        B2B = 1,
        BASIC = 2
    }
}
