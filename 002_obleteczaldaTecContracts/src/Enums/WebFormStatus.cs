namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Starts at 1, so an unset value reads as 0 and matches no named status.
    /// </summary>
    public enum WebFormStatus
    {
        NOT_YET_OPENED = 1,
        IN_PROGRESS = 2,
        COMPLETED = 3,
        COMPLETED_WITH_ERROR = 4,
        EXPIRE = 5,
        ABORTED = 6,
        CANCELLED = 7
    }
}
