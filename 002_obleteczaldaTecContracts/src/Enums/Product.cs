namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access Product (0-based).
    /// </summary>
    public enum Product
    {
        ACCESS,
        DATA_INTELLIGENCE,
        WEB_FORM,
        GIRO_IDENT,
        SCHUFA_API,
        DI_LABELLING,
        CONTRACT_MANAGER,
        GIROCHECK,
        KREDITCHECK,
        KREDITCHECK_B2B,
        DEBITFLEX,
        TRANSPARENCY_REGISTER
    }
}
