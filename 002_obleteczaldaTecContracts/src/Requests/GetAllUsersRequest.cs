/*
 * Collects optional user filters, monthly statistics options and paging for a list of users.
 * Unlike the user-scoped requests, it does not derive from AccessUserRequest.
 */
namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Lists the mandator's users with the admin token; null filters are not sent.
/// </summary>
public class GetAllUsersRequest : IPagingRequest
{
    public DateOnly? MinRegistrationDate { get; set; }
    public DateOnly? MaxRegistrationDate { get; set; }
    public DateOnly? MinDeletionDate { get; set; }
    public DateOnly? MaxDeletionDate { get; set; }
    public DateOnly? MinLastActiveDate { get; set; }
    public DateOnly? MaxLastActiveDate { get; set; }
    public bool? IncludeMonthlyStats { get; set; }
    /// <summary>
    /// The monthly statistics range is given as strings rather than DateOnly like the other date
    /// filters, so its format is not checked here.
    /// </summary>
    public string? MonthlyStatsStartDate { get; set; }
    public string? MonthlyStatsEndDate { get; set; }
    public int? MinBankConnectionCountInMonthlyStats { get; set; }
    public string? UserId { get; set; }
    public bool? IsDeleted { get; set; }
    public bool? IsLocked { get; set; }
    /// <summary>
    /// Page, PerPage and Order fulfil IPagingRequest.
    /// </summary>
    public int? Page { get; set; }
    public int? PerPage { get; set; }
    public List<string>? Order { get; set; }
}
