/*
 * Account edit reply that reuses the single-account read payload type, IGetAccountResponseData.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class EditAccountResponse : ApiResponse<IGetAccountResponseData>, IEditAccountResponse
{
    public EditAccountResponse(string xrequestId) : base(xrequestId)
    {
    }
}
