/*
 * A standing orders list with a nullable PagingDto.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetStandingOrdersResponseData
    {
        List<StandingOrderDto> StandingOrders { get; set; }

        PagingDto? Paging { get; set; }
    }
}
