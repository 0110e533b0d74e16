namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetAccountsResponseData.
    /// </summary>
    public interface IGetAccountsResponse : IApiResponse<IGetAccountsResponseData>
    {
    }
}
