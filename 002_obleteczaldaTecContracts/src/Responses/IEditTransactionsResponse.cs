namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IEditTransactionsResponseData.
    /// </summary>
    public interface IEditTransactionsResponse : IApiResponse<IEditTransactionsResponseData>
    {
    }
}
