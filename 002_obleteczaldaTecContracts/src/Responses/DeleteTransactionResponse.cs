/*
 * Transaction deletion reply with no Data payload, carrying only status fields.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class DeleteTransactionResponse : BaseResponse, IDeleteTransactionResponse
{
    public DeleteTransactionResponse(string xrequestId) : base(xrequestId)
    {
    }
}
