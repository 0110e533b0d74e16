/*
 * Unverified-user deletion reply with no payload, carrying only status fields.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class DeleteUnverifiedUserResponse : BaseResponse
{
    public DeleteUnverifiedUserResponse(string xrequestId) : base(xrequestId)
    {
    }
}
