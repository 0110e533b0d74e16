namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetStandingOrdersResponseData.
    /// </summary>
    public interface IGetStandingOrdersResponse : IApiResponse<IGetStandingOrdersResponseData>
    {
    }
}
