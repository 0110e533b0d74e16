namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an ICreateUserResponseData.
    /// </summary>
    public interface ICreateUserResponse : IApiResponse<ICreateUserResponseData>
    {
    }
}
