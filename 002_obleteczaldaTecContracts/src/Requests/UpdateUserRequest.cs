namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Edits the user the AuthToken belongs to.
/// </summary>
public class UpdateUserRequest : AccessUserRequest, IUpdateUserRequest
{
    public string? Email { get; set; }
    public bool IsAutoUpdateEnabled { get; set; }
    public string? Phone { get; set; }
}
