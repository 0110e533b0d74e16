/*
 * Request body for a standing order web form, built on AccessUserRequest; Frequency, Amount,
 * Recipient, StartDate and Purpose are non-nullable, and the rest may stay null.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Opens a web form that sets up a standing order.
/// </summary>
public class StandingOrderRequest : AccessUserRequest, IStandingOrderRequest
{
    public FrequencyEnum Frequency { get; set; }
    public Amount Amount { get; set; } = null!;
    public Recipient Recipient { get; set; } = null!;
    public DateOnly StartDate { get; set; }
    public string Purpose { get; set; } = null!;
    public string? SepaPurposeCode { get; set; }
    public string? EndToEndId { get; set; }
    public Sender? Sender { get; set; }
    /// <summary>
    /// Unlike StartDate, this date is nullable and may be left unset.
    /// </summary>
    public DateOnly? EndDate { get; set; }
    public int? DayOfExecution { get; set; }
    public string? ProfileId { get; set; }
    public string? RedirectUrl { get; set; }
    public Callbacks? Callbacks { get; set; }
    public bool? AllowTestBank { get; set; }
}
