namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetAllUsersResponseData.
    /// </summary>
    public interface IGetAllUsersResponse : IApiResponse<IGetAllUsersResponseData>
    {
    }
}
