namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// A stored login credential of a bank connection.
/// </summary>
public class LoginCredentialResourceDto
{
    public string Label { get; set; } = null!;
    public string? Value { get; set; }
}
