namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Callback URLs of a web form; only Finalised is sent.
/// </summary>
public class Callbacks
{
    public string? Finalised { get; set; }
}
