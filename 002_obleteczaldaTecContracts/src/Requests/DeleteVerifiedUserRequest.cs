/*
 * Adds no members; its only data is the inherited AuthToken.
 */
namespace obletec.zaldaTec.Contracts.Requests;

public class DeleteVerifiedUserRequest : AccessUserRequest
{
}
