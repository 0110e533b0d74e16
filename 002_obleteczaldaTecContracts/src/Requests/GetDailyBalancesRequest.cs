/*
 * Selects daily balances by account ids and a DateOnly date range, with an optional projection and
 * the IPagingRequest paging fields.
 */
namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Reads daily balances of the user's accounts.
/// </summary>
public class GetDailyBalancesRequest : AccessUserRequest, IPagingRequest
{
    public List<long>? AccountIds { get; set; }
    public DateOnly? StartDate { get; set; }
    public DateOnly? EndDate { get; set; }
    public bool? WithProjection { get; set; }
    public int? Page { get; set; }
    public int? PerPage { get; set; }
    public List<string>? Order { get; set; }
}
