namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Reads the user view of transactions booked since a date.
/// </summary>
public class GetTransactionsSinceRequest : AccessUserRequest
{
    public string? SearchText { get; set; }
    public List<long>? AccountIds { get; set; }
    public DateOnly MinBankBookingDate { get; set; }
    public bool IsNew { get; set; }
    public int? Page { get; set; }
    public int? PerPage { get; set; }
}
