namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetBankResponseData.
    /// </summary>
    public interface IGetBankResponse : IApiResponse<IGetBankResponseData>
    {
    }
}
