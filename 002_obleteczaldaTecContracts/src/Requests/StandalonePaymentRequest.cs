/*
 * Request body for a standalone payment web form, built on AccessUserRequest; every member except
 * Orders is nullable, so an unset option stays distinct from false or empty.
 */
namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Opens a web form for a single or batch transfer.
/// </summary>
public class StandalonePaymentRequest : AccessUserRequest, IStandalonePaymentRequest
{
    /// <summary>
    /// null! only silences the compiler, so the list stays null until it is assigned.
    /// </summary>
    public List<StandalonePaymentOrder> Orders { get; set; } = null!;
    public DateOnly? ExecutionDate { get; set; }
    public bool? BatchBookingPreferred { get; set; }
    public string? BatchBookingId { get; set; }
    public bool? InstantPayment { get; set; }
    public string? ProfileId { get; set; }
    public string? RedirectUrl { get; set; }
    public Callbacks? Callbacks { get; set; }
    public Sender? Sender { get; set; }
    public bool? AllowTestBank { get; set; }
}
