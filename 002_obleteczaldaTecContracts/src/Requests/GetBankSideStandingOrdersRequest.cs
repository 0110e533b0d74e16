namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Lists the standing orders known to the bank.
/// </summary>
public class GetBankSideStandingOrdersRequest : AccessUserRequest, IPagingRequest
{
    public List<long>? AccountIds { get; set; }
    public int? Page { get; set; }
    public int? PerPage { get; set; }
    public List<string>? Order { get; set; }
}
