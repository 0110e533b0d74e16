/*
 * Converts admin results from the access client into contract responses: a paged user list and a
 * user deletion result. Each method builds the response with the optional request id and fills its
 * Data, and the user list also maps its paging through ToPagingDto.
 */
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Contracts.Responses.Objects;
using io.zaldatec.access.Model;
using System.Linq;

namespace obletec.zaldaTec.Mapping
{
    public static class AdminMappingExtensions
    {
        #region GetAllUsers
        public static GetAllUsersResponse ToGetAllUsersResponse(
            this PageableUserInfoList pageableUserInfoList,
            string? xRequestId = null)
        {
            var response = new GetAllUsersResponse(xRequestId);
            response.Data = new GetAllUsersResponseData
            {
                Users = pageableUserInfoList.Users.Select(u => new UserDto
                {
                    Id = u.UserId,
                    CreatedDate = u.RegistrationDate.ToString("yyyy-MM-dd"),
                    // Provide string.Empty by default for optional fields:
                    Email = string.Empty,
                    Phone = string.Empty,
                    IsAutoUpdateEnabled = false,
                }).ToList(),
                Paging = pageableUserInfoList.Paging.ToPagingDto(),
            };
            return response;
        }
        #endregion

        #region DeleteUser
        /// <summary>
        /// Both lists pass through, so a partial deletion shows which users were not removed.
        /// </summary>
        public static DeleteUserResponse ToDeleteUserResponse(
            this UserIdentifiersList result,
            string? xRequestId = null)
        {
            var response = new DeleteUserResponse(xRequestId);
            response.Data = new DeleteUserReponseData
            {
                DeletedUsers = result.DeletedUsers,
                NonDeletedUsers = result.NonDeletedUsers
            };
            return response;
        }
        #endregion
    }
}
