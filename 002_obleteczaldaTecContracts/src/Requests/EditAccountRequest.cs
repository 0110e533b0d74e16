using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Edits one account; null fields stay unchanged.
/// </summary>
public class EditAccountRequest : AccessUserRequest, IEditAccountRequest
{
    public long AccountId { get; set; }
    public string? AccountName { get; set; }
    public AccountType? AccountType { get; set; }
    public bool? IsNew { get; set; }
}
