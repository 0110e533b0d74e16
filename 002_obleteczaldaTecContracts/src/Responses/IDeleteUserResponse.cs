namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IDeleteUserReponseData.
    /// </summary>
    public interface IDeleteUserResponse : IApiResponse<IDeleteUserReponseData>
    {
    }
}
