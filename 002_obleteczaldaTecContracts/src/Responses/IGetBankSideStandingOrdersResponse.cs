namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetBankSideStandingOrdersResponseData.
    /// </summary>
    public interface IGetBankSideStandingOrdersResponse : IApiResponse<IGetBankSideStandingOrdersResponseData>
    {
    }
}
