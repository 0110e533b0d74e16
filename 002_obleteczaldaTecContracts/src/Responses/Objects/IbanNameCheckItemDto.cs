namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// One IBAN name check and its result.
/// </summary>
public class IbanNameCheckItemDto
{
    public string CheckReference { get; set; } = null!;
    public IbanNameCheckResultDto CheckResult { get; set; } = null!;
}
