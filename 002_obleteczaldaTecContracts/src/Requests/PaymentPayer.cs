using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// The payer of a direct debit order.
/// </summary>
public class PaymentPayer
{
    public string Name { get; set; } = null!;
    public string Iban { get; set; } = null!;
    public string? Bic { get; set; }
    public string? Address { get; set; }
    public CountryCode? Country { get; set; }
}
