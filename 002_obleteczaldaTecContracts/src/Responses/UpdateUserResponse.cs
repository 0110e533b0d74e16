/*
 * User update response. The payload returns email, phone and the auto-update flag, without the Id
 * field that the create and authorized-user payloads have.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class UpdateUserResponse : ApiResponse<IUpdateUserResponseData>, IUpdateUserResponse
{
    public UpdateUserResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class UpdateUserResponseData : IUpdateUserResponseData
{
    public string? Email { get; set; }
    public string? Phone { get; set; }
    public bool IsAutoUpdateEnabled { get; set; }
}
