/*
 * Standing order listing response with a paged payload.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses;
public class GetStandingOrdersResponse : ApiResponse<IGetStandingOrdersResponseData>, IGetStandingOrdersResponse
{
    public GetStandingOrdersResponse(string xrequestId) : base(xrequestId) { }

}

public class GetStandingOrdersResponseData : IGetStandingOrdersResponseData
{
    /// <summary>
    /// The list and paging start as an empty list and a new PagingDto, so an unfilled payload has
    /// no null members.
    /// </summary>
    public List<StandingOrderDto> StandingOrders { get; set; }= [];
    public PagingDto Paging { get; set; } = new PagingDto();
}
