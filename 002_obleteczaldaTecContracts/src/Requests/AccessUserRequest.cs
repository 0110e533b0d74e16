/*
 * Holds a nullable auth token that several request types inherit from this base.
 */
namespace obletec.zaldaTec.Contracts.Requests;

public class AccessUserRequest
{
    public string? AuthToken { get; set; }
}
