namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Lists the user's tasks; Order terms are joined with commas.
/// </summary>
public class GetTasksRequest : AccessUserRequest, IPagingRequest
{
    public int? Page { get; set; }
    public int? PerPage { get; set; }
    public List<string>? Order { get; set; }
}
