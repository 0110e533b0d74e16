namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Opens a web form for a transfer from a linked account.
/// </summary>
public class PaymentWithAccountRequest : AccessUserRequest, IPaymentWithAccountRequest
{
    public List<PaymentWithAccountOrder> Orders { get; set; } = null!;
    public PaymentWithAccountSender Sender { get; set; } = null!;
    public DateOnly? ExecutionDate { get; set; }
    public bool? BatchBookingPreferred { get; set; }
    public string? BatchBookingId { get; set; }
    public string? ProfileId { get; set; }
    public string? RedirectUrl { get; set; }
    public Callbacks? Callbacks { get; set; }
    public bool? InstantPayment { get; set; }
}
