namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access AccountStatus.
    /// </summary>
    public enum AccountStatus
    {
        UPDATED = 1,
        UPDATEDFIXED = 2,
        DOWNLOADINPROGRESS = 3,
        DOWNLOADFAILED = 4,
        DEPRECATED = 5
    }
}
