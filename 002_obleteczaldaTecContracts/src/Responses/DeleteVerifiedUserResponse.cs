/*
 * Verified-user deletion reply with no payload, carrying only status fields.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class DeleteVerifiedUserResponse : BaseResponse
{
    public DeleteVerifiedUserResponse(string xrequestId) : base(xrequestId)
    {
    }
}
