/*
 * Payment listing response. The payload holds a page of PaymentDto with a PagingDto, and both are
 * null until the producer sets them.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses;

public class GetPaymentsResponse : ApiResponse<IGetPaymentsResponseData>, IGetPaymentsResponse
{
    public GetPaymentsResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class GetPaymentsResponseData : IGetPaymentsResponseData
{
    public PagingDto Paging { get; set; } = null!;
    public List<PaymentDto> Payments { get; set; } = null!;
}
