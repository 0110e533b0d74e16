namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetAuthorizedUserResponseData.
    /// </summary>
    public interface IGetAuthorizedUserResponse : IApiResponse<IGetAuthorizedUserResponseData>
    {
    }
}
