namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Reads the current state of a web form.
/// </summary>
public class GetWebFormStatusRequest : AccessUserRequest
{
    public string WebFormId { get; set; } = null!;
}
