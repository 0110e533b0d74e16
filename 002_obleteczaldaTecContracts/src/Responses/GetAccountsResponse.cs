/*
 * Account list response. Its payload holds a list of AccountDto with no paging, and the list is
 * null until it is set.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses;

public class GetAccountsResponse : ApiResponse<IGetAccountsResponseData>, IGetAccountsResponse
{
    public GetAccountsResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class GetAccountsResponseData : IGetAccountsResponseData
{
    public List<AccountDto> Accounts { get; set; } = null!;
}
