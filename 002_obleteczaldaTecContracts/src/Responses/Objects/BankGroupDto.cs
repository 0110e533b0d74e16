namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// A group of banks.
/// </summary>
public class BankGroupDto
{
    public long Id { get; set; }
    public string Name { get; set; } = null!;
    public BankImageDto? Logo { get; set; }
    public BankImageDto? Icon { get; set; }
}
