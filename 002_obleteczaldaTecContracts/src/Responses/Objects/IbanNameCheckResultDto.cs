using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Result of one IBAN name check.
/// </summary>
public class IbanNameCheckResultDto
{
    public IbanNameCheckResultNameMatch? NameMatch { get; set; }
    public string? MatchedName { get; set; }
    public string? Error { get; set; }
}
