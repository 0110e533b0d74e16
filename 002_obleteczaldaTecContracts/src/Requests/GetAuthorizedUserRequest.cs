namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Reads the user the AuthToken belongs to.
/// </summary>
public class GetAuthorizedUserRequest : AccessUserRequest
{
}
