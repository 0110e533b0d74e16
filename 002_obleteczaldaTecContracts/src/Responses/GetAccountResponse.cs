/*
 * Single-account read response. The payload wraps one AccountDto, which stays null until it is
 * assigned despite being declared non-nullable.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses;

public class GetAccountResponse : ApiResponse<IGetAccountResponseData>, IGetAccountResponse
{
    public GetAccountResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class GetAccountResponseData : IGetAccountResponseData
{
    public AccountDto Account { get; set; } = null!;
}
