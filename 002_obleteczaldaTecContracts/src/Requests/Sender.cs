namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Sender account of a payment, by IBAN.
/// </summary>
public class Sender
{
    public string? Iban { get; set; }
}
