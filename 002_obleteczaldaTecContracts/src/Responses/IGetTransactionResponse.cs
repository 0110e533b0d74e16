namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetTransactionResponseData.
    /// </summary>
    public interface IGetTransactionResponse : IApiResponse<IGetTransactionResponseData>
    {
    }
}
