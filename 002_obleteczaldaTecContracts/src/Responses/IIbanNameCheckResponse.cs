namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IIbanNameCheckResponseData.
    /// </summary>
    public interface IIbanNameCheckResponse : IApiResponse<IIbanNameCheckResponseData>
    {
    }
}
