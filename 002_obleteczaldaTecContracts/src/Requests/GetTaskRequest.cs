namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Reads one task.
/// </summary>
public class GetTaskRequest : AccessUserRequest
{
    public string Id { get; set; } = null!;
}
