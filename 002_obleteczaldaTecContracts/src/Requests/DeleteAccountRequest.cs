/*
 * Names one account to delete; "required" makes every initializer set AccountId.
 */
namespace obletec.zaldaTec.Contracts.Requests;

public class DeleteAccountRequest : AccessUserRequest
{
    public required long AccountId { get; set; }
}
