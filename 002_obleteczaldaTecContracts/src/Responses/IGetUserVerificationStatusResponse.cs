namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetUserVerificationStatusResponseData.
    /// </summary>
    public interface IGetUserVerificationStatusResponse : IApiResponse<IGetUserVerificationStatusResponseData>
    {
    }
}
