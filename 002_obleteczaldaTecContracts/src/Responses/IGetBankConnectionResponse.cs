namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetBankConnectionResponseData.
    /// </summary>
    public interface IGetBankConnectionResponse : IApiResponse<IGetBankConnectionResponseData>
    {
    }
}
