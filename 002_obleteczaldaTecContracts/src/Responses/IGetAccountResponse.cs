namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetAccountResponseData.
    /// </summary>
    public interface IGetAccountResponse : IApiResponse<IGetAccountResponseData>
    {
    }
}
