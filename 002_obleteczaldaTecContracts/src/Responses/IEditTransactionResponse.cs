namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an IEditTransactionResponseData.
    /// </summary>
    public interface IEditTransactionResponse : IApiResponse<IEditTransactionResponseData>
    {
    }
}
