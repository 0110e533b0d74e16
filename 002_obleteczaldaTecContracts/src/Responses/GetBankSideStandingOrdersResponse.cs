/*
 * Response listing standing orders as reported on the bank side, together with paging.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;
using System.Text.Json.Serialization;

namespace obletec.zaldaTec.Contracts.Responses;

public class GetBankSideStandingOrdersResponse : ApiResponse<IGetBankSideStandingOrdersResponseData>, IGetBankSideStandingOrdersResponse
{
    public GetBankSideStandingOrdersResponse(string xrequestId) : base(xrequestId) { }

}

public class GetBankSideStandingOrdersResponseData : IGetBankSideStandingOrdersResponseData
{
    /// <summary>
    /// The attributes fix these wire names regardless of any naming policy. The list and the paging
    /// object start empty rather than null, so an unfilled payload serializes as [] with default
    /// paging.
    /// </summary>
    [JsonPropertyName("standingOrders")]
    public List<BankSideStandingOrderDto> StandingOrders { get; set; } = [];
    [JsonPropertyName("paging")]
    public PagingDto Paging { get; set; } = new PagingDto();
}
