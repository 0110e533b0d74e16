namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Recipient of a payment or standing order; only Iban is required.
/// </summary>
public class Recipient
{
    public string Iban { get; set; } = null!;
    public string? Name { get; set; }
    public string? Bic { get; set; }
    public string? BankName { get; set; }
    public AddressData? Address { get; set; }
}
