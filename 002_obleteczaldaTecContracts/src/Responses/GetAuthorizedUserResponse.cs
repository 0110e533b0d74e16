/*
 * Response describing the authorized user. The payload has the same fields as
 * CreateUserResponseData but is a separate type behind its own interface, so changes to one do not
 * carry over to the other.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class GetAuthorizedUserResponse : ApiResponse<IGetAuthorizedUserResponseData>, IGetAuthorizedUserResponse
{
    public GetAuthorizedUserResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class GetAuthorizedUserResponseData : IGetAuthorizedUserResponseData
{
    // We don't expose user.id, but returning the email instead
    public string? Id { get; set; }
    public string? Email { get; set; }
    public string? Phone { get; set; }
    public bool IsAutoUpdateEnabled { get; set; }
}
