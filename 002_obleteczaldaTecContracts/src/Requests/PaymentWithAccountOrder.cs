namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// One order of a payment from a linked account.
/// </summary>
public class PaymentWithAccountOrder
{
    public Recipient Recipient { get; set; } = null!;
    public Amount Amount { get; set; } = null!;
    public List<string>? StructuredRemittanceInformation { get; set; }
    public string? Purpose { get; set; }
    public string? SepaPurposeCode { get; set; }
    public string? EndToEndId { get; set; }
}
