/*
 * Bank listing response. The payload carries a page of BankDto with a PagingDto, and both are null
 * until set.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses;

public class GetBanksResponse : ApiResponse<IGetBanksResponseData>, IGetBanksResponse
{
    public GetBanksResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class GetBanksResponseData : IGetBanksResponseData
{
    public List<BankDto> Banks { get; set; } = null!;
    public PagingDto Paging { get; set; } = null!;
}
