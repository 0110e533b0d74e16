/*
 * Account deletion reply with no payload, carrying only the BaseResponse status fields.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class DeleteAccountResponse : BaseResponse
{
    public DeleteAccountResponse(string xrequestId) : base(xrequestId)
    {
    }
}
