namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Outcome of a call that returns no data.
    /// </summary>
    public interface IDeleteTransactionResponse : IBaseResponse
    {
    }
}
