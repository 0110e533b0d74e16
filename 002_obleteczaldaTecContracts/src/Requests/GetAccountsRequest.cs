namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Lists the user's accounts; null filters are not sent.
/// </summary>
public class GetAccountsRequest : AccessUserRequest, IGetAccountsRequest
{
    public List<long>? Ids { get; set; }
    public string? Search { get; set; }
    public List<string>? AccountTypes { get; set; }
    public List<long>? BankConnectionIds { get; set; }
    public DateOnly? MinLastSuccessfulUpdate { get; set; }
    public DateOnly? MaxLastSuccessfulUpdate { get; set; }
    public decimal? MinBalance { get; set; }
    public decimal? MaxBalance { get; set; }
}
