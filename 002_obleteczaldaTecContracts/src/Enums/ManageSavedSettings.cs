namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as web form ManageSavedSettings; 001 casts between them by number.
    /// </summary>
    public enum ManageSavedSettings
    {
        LOADOWNERDATA = 1
    }
}
