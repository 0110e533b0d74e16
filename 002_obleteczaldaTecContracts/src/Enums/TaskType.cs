namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as web form TaskType.
    /// </summary>
    public enum TaskType
    {
        BANKCONNECTIONUPDATE = 1
    }
}
