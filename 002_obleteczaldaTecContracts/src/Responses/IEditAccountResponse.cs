namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IGetAccountResponseData.
    /// </summary>
    public interface IEditAccountResponse : IApiResponse<IGetAccountResponseData>
    {
    }
}
