/*
 * Single bank lookup response. It wraps one BankDto in a payload that the caller must populate
 * after construction.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses;

public class GetBankResponse : ApiResponse<IGetBankResponseData>, IGetBankResponse
{
    public GetBankResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class GetBankResponseData : IGetBankResponseData
{
    public BankDto Bank { get; set; } = null!;
}
