namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// A login field of a bank interface.
/// </summary>
public class BankInterfaceLoginFieldDto
{
    public string Label { get; set; } = null!;
    public bool IsSecret { get; set; }
    public bool IsVolatile { get; set; }
    public bool IsMandatory { get; set; }
}
