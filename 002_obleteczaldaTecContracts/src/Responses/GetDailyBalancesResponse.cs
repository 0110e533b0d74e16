/*
 * Daily balance response. Its payload carries per-day balance entries, paging, and an optional
 * LatestCommonBalanceTimestamp; the list and the paging object are null until they are assigned.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses;

public class GetDailyBalancesResponse : ApiResponse<IGetDailyBalancesResponseData>, IGetDailyBalancesResponse
{
    public GetDailyBalancesResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class GetDailyBalancesResponseData : IGetDailyBalancesResponseData
{
    public DateTime? LatestCommonBalanceTimestamp { get; set; }
    public List<DailyBalancesDto> DailyBalances { get; set; }  = null!;
    public PagingDto Paging { get; set; } = null!;
}
