namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetWebFormBankUrlResponseData.
    /// </summary>
    public interface IGetWebFormBankUrlResponse : IApiResponse<IGetWebFormBankUrlResponseData>
    {
    }
}
