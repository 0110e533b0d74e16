/*
 * Task listing response. The payload's Tasks list is nullable, while Paging is declared non-null
 * but starts as null.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses;

public class GetTasksResponse : ApiResponse<ITasksResponseData>, IGetTasksResponse
{
    public GetTasksResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class GetTasksResponseData : ITasksResponseData
{
    public List<TaskResponseData>? Tasks { get; set; }
    public PagingDto Paging { get; set; } = null!;
}
