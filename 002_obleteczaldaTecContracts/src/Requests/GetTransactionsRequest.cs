/*
 * Describes a transaction search: a required View, optional filters on text, accounts, dates,
 * amounts, direction, labels, categories and flags, and paging.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Searches the user's transactions; null filters are not sent.
/// </summary>
public class GetTransactionsRequest : AccessUserRequest, IPagingRequest
{
    /// <summary>
    /// View is the only non-nullable field, and it is marked null!, so a new instance holds null
    /// until View is set.
    /// </summary>
    public string View { get; set; } = null!;
    public List<long>? Ids { get; set; }
    public string? SearchText { get; set; }
    public string? Counterpart { get; set; }
    public string? Purpose { get; set; }
    /// <summary>
    /// Currency is nullable, so an unset filter stays distinct from AED, which is the 0 value of
    /// Currency.
    /// </summary>
    public Currency? Currency { get; set; }
    public List<long>? AccountIds { get; set; }
    /// <summary>
    /// Three date ranges filter on different dates: the bank booking date, the Zaldatec booking
    /// date and the import date.
    /// </summary>
    public DateOnly? MinBankBookingDate { get; set; }
    public DateOnly? MaxBankBookingDate { get; set; }
    public DateOnly? MinZaldatecBookingDate { get; set; }
    public DateOnly? MaxZaldatecBookingDate { get; set; }
    public DateOnly? MinImportDate { get; set; }
    public DateOnly? MaxImportDate { get; set; }
    /// <summary>
    /// The amounts are decimal, so bounds such as 10.05 stay exact rather than becoming binary
    /// floating-point values.
    /// </summary>
    public decimal? MinAmount { get; set; }
    public decimal? MaxAmount { get; set; }
    public TransactionDirection? Direction { get; set; }
    public List<long>? LabelIds { get; set; }
    public List<long>? CategoriesIds { get; set; }
    public bool? IncludeChildCategories { get; set; }
    public bool? IsNew { get; set; }
    public bool? IsPotentialDuplicate { get; set; }
    public bool? IsAdjustingEntry { get; set; }
    public int? Page { get; set; }
    public int? PerPage { get; set; }
    public List<string>? Order { get; set; }
}
