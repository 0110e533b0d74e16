/*
 * Response for user creation. Data is typed to the ICreateUserResponseData interface, so it can
 * hold CreateUserResponseData or another implementation, and it stays null after construction.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class CreateUserResponse : ApiResponse<ICreateUserResponseData>, ICreateUserResponse
{
    public CreateUserResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class CreateUserResponseData : ICreateUserResponseData
{
    // We don't expose user.id, but returning the email instead
    public string? Id { get; set; }
    public string? Email { get; set; }
    public string? Phone { get; set; }
    public bool IsAutoUpdateEnabled { get; set; }
}
