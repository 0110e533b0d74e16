namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Certis data of a transaction.
/// </summary>
public class CertisTransactionDataDto
{
    public string? VariableSymbol { get; set; }
    public string? ConstantSymbol { get; set; }
    public string? SpecificSymbol { get; set; }
}
