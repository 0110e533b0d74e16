namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IDeleteAllAccountsResponseData.
    /// </summary>
    public interface IDeleteAllAccountsResponse : IApiResponse<IDeleteAllAccountsResponseData>
    {
    }
}
