namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IUpdateUserResponseData.
    /// </summary>
    public interface IUpdateUserResponse : IApiResponse<IUpdateUserResponseData>
    {
    }
}
