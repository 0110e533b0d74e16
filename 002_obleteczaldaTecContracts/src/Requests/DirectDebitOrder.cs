namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// One order of a direct debit web form.
/// </summary>
public class DirectDebitOrder
{
    public PaymentPayer Payer { get; set; } = null!;
    public Amount Amount { get; set; } = null!;
    public string MandateId { get; set; } = null!;
    public DateOnly MandateDate { get; set; }
    public string CreditorId { get; set; } = null!;
    public string? Purpose { get; set; }
    public string? SepaPurposeCode { get; set; }
    public string? EndToEndId { get; set; }
}
