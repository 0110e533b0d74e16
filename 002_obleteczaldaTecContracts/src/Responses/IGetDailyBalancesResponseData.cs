/*
 * Daily balances with optional paging. LatestCommonBalanceTimestamp is a nullable DateTime, so it
 * may be absent.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;
using System;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetDailyBalancesResponseData
    {
        DateTime? LatestCommonBalanceTimestamp { get; set; }

        List<DailyBalancesDto> DailyBalances { get; set; }

        PagingDto? Paging { get; set; }
    }
}
