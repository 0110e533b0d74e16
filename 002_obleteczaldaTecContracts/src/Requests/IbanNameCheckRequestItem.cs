namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// One IBAN and name pair to check.
/// </summary>
public class IbanNameCheckRequestItem
{
    public string CheckReference { get; set; } = null!;
    public string Name { get; set; } = null!;
    public string Iban { get; set; } = null!;
    public string? Bic { get; set; }
}
