namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Reads one bank connection of the user.
/// </summary>
public class GetBankConnectionRequest : AccessUserRequest
{
    public long BankConnectionId { get; set; }
}
