using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// The edited transaction.
    /// </summary>
    public interface IEditTransactionResponseData : ITransactionDto
    {
    }
}
