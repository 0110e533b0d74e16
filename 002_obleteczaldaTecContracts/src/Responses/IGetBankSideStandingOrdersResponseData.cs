/*
 * Standing orders held by the bank, with an optional PagingDto.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetBankSideStandingOrdersResponseData
    {
        List<BankSideStandingOrderDto> StandingOrders { get; set; }

        PagingDto? Paging { get; set; }
    }
}
