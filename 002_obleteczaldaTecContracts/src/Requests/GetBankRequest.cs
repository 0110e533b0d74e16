namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Reads one bank.
/// </summary>
public class GetBankRequest : AccessUserRequest
{
    public long Id { get; set; }
}
