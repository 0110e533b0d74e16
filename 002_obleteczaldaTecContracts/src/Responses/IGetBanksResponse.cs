namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetBanksResponseData.
    /// </summary>
    public interface IGetBanksResponse : IApiResponse<IGetBanksResponseData>
    {
    }
}
