/*
 * User listing response. The payload pairs a page of UserDto entries with a PagingDto, and both
 * are null until the producer fills them.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses;

public class GetAllUsersResponse : ApiResponse<IGetAllUsersResponseData>, IGetAllUsersResponse
{
    public GetAllUsersResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class GetAllUsersResponseData : IGetAllUsersResponseData
{
    public List<UserDto> Users { get; set; } = null!;
    public PagingDto Paging { get; set; } = null!;
}
