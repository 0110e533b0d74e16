using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// The transaction read.
    /// </summary>
    public interface IGetTransactionResponseData : ITransactionDto
    {
    }
}
