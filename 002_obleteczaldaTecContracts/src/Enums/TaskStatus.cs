namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as web form TaskStatus.
    /// </summary>
    public enum TaskStatus
    {
        NOTYETSTARTED = 1,
        INPROGRESS = 2,
        WEBFORMREQUIRED = 3,
        COMPLETED = 4,
        COMPLETEDWITHERROR = 5
    }
}
