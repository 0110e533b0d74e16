namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// A bank logo or icon; PngBase64 holds a PNG made from an SVG when asked for.
/// </summary>
public class BankImageDto
{
    public string Url { get; set; } = null!;
    public string? PngBase64 { get; set; }
}
