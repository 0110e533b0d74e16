/*
 * A list of users with a nullable PagingDto, so a response may carry no paging.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetAllUsersResponseData
    {
        List<UserDto> Users { get; set; }

        PagingDto? Paging { get; set; }
    }
}
