namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Checks IBAN and name pairs with the client token.
/// </summary>
public class IbanNameCheckRequest : IIbanNameCheckRequest
{
    public List<IbanNameCheckRequestItem> Checks { get; set; } = null!;
    public string? CustomerReference { get; set; }
}
