namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// A TPP authentication group.
/// </summary>
public class TppAuthenticationGroupDto
{
    public long Id { get; set; }
    public string Name { get; set; } = null!;
}
