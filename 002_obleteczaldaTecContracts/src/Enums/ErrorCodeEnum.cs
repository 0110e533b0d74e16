namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as kyc ErrorCodeEnum (web form error codes).
    /// </summary>
    public enum ErrorCodeEnum
    {
        IMPORTCREATION = 1,
        IMPORTFAILED = 2,
        NOTIMPORTED = 3,
        PAYMENTCREATION = 4,
        PAYMENTFAILED = 5,
        WEBFORM = 6,
        BANKDATA = 7,
        PAYMENTDATA = 8,
        TIMEOUT = 9,
        INTERNALERROR = 10,
        USERABORT = 11,
        BANKSERVERREJECTION = 12,
        NOACCOUNTSFORTYPELIST = 13,
        UNDETERMINEDBANK = 14,
        INTERRUPTED = 15,
        UNSUPPORTEDORDER = 16,
        UNEXPECTEDACCESSRESPONSE = 17
    }
}
