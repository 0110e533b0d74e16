/*
 * Identifies one transaction by id, which every object initializer must set.
 */
namespace obletec.zaldaTec.Contracts.Requests;

public class DeleteTransactionRequest : AccessUserRequest
{
    public required long Id { get; set; }
}
