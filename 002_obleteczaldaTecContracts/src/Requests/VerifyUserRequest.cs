namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Verifies a user with the client token.
/// </summary>
public class VerifyUserRequest
{
    public string Id { get; set; } = null!;
}
