namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Reads one account of the user.
/// </summary>
public class GetAccountRequest : AccessUserRequest
{
    public long AccountId { get; set; }
}
