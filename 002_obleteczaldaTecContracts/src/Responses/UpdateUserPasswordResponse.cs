/*
 * Password change reply carrying only the request id, success flag and error text.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class UpdateUserPasswordResponse : BaseResponse
{
    public UpdateUserPasswordResponse(string xrequestId) : base(xrequestId)
    {
    }

}
