/*
 * User deletion reply whose Data is typed to IDeleteUserReponseData and left null by the
 * constructor.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class DeleteUserResponse : ApiResponse<IDeleteUserReponseData>, IDeleteUserResponse
{
    public DeleteUserResponse(string xrequestId) : base(xrequestId)
    {
    }
}
