/*
 * Names a user by string id and, unlike AccessUserRequest subclasses, carries no AuthToken.
 */
namespace obletec.zaldaTec.Contracts.Requests;

public class DeleteUnverifiedUserRequest
{
    public required string Id { get; set; }
}
