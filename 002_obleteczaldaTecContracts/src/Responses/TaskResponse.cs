/*
 * Single task response. Its payload gives the task's type, status, id, creation time and an
 * optional TaskPayloadDto.
 */
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses;

public class TaskResponse : ApiResponse<ITaskResponseData>, ITaskResponse
{
    public TaskResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class TaskResponseData : ITaskResponseData
{
    public TaskType Type { get; set; }
    /// <summary>
    /// Written as Enums.TaskStatus so it cannot be confused with System.Threading.Tasks.TaskStatus
    /// when that namespace is in scope.
    /// </summary>
    public Enums.TaskStatus Status { get; set; }
    public string? Id { get; set; }
    public DateTime CreatedAt { get; set; }
    public TaskPayloadDto? Payload { get; set; }
}
