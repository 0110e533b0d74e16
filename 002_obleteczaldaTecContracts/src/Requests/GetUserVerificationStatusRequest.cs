namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Reads whether a user is verified.
/// </summary>
public class GetUserVerificationStatusRequest
{
    public string Id { get; set; } = null!;
}
