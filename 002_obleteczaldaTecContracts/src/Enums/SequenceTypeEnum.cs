namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as web form DirectDebitWithAccountDetails.SequenceTypeEnum.
    /// </summary>
    public enum SequenceTypeEnum
    {
        OOFF = 1,
        FRST = 2,
        RCUR = 3,
        FNAL = 4
    }
}
