namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetPaymentsResponseData.
    /// </summary>
    public interface IGetPaymentsResponse : IApiResponse<IGetPaymentsResponseData>
    {
    }
}
