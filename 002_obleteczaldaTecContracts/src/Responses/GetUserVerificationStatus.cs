/*
 * Verification status response. IsVerified defaults to false, so a payload whose flag was never
 * assigned reads as unverified.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class GetUserVerificationStatusResponse : ApiResponse<IGetUserVerificationStatusResponseData>, IGetUserVerificationStatusResponse
{
    public GetUserVerificationStatusResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class GetUserVerificationStatusResponseData : IGetUserVerificationStatusResponseData
{
    public bool IsVerified { get; set; }
    public string? Id { get; set; }
}
