/*
 * Adds no fields; only its type sets it apart from the base request.
 */
namespace obletec.zaldaTec.Contracts.Requests;

public class DeleteAllAccountsRequest : AccessUserRequest
{
}
