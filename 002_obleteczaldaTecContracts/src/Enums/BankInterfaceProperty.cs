namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access BankInterfaceProperty.
    /// </summary>
    public enum BankInterfaceProperty
    {
        REDIRECTAPPROACH = 1,
        DECOUPLEDAPPROACH = 2,
        DETAILEDCONSENT = 3
    }
}
