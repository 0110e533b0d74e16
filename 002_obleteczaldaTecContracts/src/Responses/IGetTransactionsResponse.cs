namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetTransactionsResponseData.
    /// </summary>
    public interface IGetTransactionsResponse : IApiResponse<IGetTransactionsResponseData>
    {
    }
}
