/*
 * A payments list with an optional PagingDto.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetPaymentsResponseData
    {
        PagingDto? Paging { get; set; }

        List<PaymentDto> Payments { get; set; }
    }
}
