using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Lists the user's standing orders; empty or null filters are not sent.
/// </summary>
public class GetStandingOrdersRequest : AccessUserRequest, IPagingRequest
{
    public List<long>? Ids { get; set; }
    public List<long>? AccountIds { get; set; }
    public decimal? MinAmount { get; set; }
    public decimal? MaxAmount { get; set; }
    public List<V2OrderInitiationStatus>? Status { get; set; }
    public int? Page { get; set; }
    public int? PerPage { get; set; }
    public List<string>? Order { get; set; }
}
