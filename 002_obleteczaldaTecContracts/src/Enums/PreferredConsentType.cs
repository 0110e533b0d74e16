namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access PreferredConsentType (0-based).
    /// </summary>
    public enum PreferredConsentType
    {
        ONETIME,
        RECURRING
    }
}
