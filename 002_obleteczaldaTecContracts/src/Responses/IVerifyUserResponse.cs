namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IVerifyUserResponseData.
    /// </summary>
    public interface IVerifyUserResponse : IApiResponse<IVerifyUserResponseData>
    {
    }
}
