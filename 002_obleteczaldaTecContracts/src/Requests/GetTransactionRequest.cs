namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Reads one transaction.
/// </summary>
public class GetTransactionRequest : AccessUserRequest
{
    public long Id { get; set; }
}
