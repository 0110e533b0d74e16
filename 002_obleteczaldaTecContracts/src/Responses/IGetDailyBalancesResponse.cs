namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetDailyBalancesResponseData.
    /// </summary>
    public interface IGetDailyBalancesResponse : IApiResponse<IGetDailyBalancesResponseData>
    {
    }
}
