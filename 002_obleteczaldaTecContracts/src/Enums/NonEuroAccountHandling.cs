namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access NonEuroAccountHandling.
    /// </summary>
    public enum NonEuroAccountHandling
    {
        FULLIMPORT = 1,
        EMPTYIMPORT = 2,
        SKIPIMPORT = 3
    }
}
