/*
 * Single bank connection response. Data is null after construction, and the BankConnection
 * property stays null until it is assigned, despite its non-nullable type.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses;

public class GetBankConnectionResponse : ApiResponse<IGetBankConnectionResponseData>, IGetBankConnectionResponse
{
    public GetBankConnectionResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class GetBankConnectionResponseData : IGetBankConnectionResponseData
{
    public BankConnectionDto BankConnection { get; set; } = null!;
}
