namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as web form BankConnectionUpdateTaskDetails.ImportNewAccountsModeEnum.
    /// </summary>
    public enum ImportNewAccountsModeEnum
    {
        SKIP = 1,
        CONDITIONAL = 2,
        FORCED = 3
    }
}
