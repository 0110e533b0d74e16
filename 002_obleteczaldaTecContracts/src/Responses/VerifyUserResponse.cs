namespace obletec.zaldaTec.Contracts.Responses;

public class VerifyUserResponse : ApiResponse<IVerifyUserResponseData>, IVerifyUserResponse
{
    public VerifyUserResponse(string xrequestId) : base(xrequestId)
    {
    }

    /// <summary>
    /// Internal use only. 
    /// </summary>
    /// <param name="isVerified">true if user is verified, false otherwise</param>
    /// <param name="xrequestId"></param>
    public VerifyUserResponse(bool isVerified, string xrequestId) : base(xrequestId)
    {
        Data = new VerifyUserResponseData { IsVerified = isVerified };
    }
}

/// <summary>
/// A single flag wrapped as the Data of VerifyUserResponse.
/// </summary>
public class VerifyUserResponseData : IVerifyUserResponseData
{
    /// <summary>
    /// Defaults to false, so an unset response reads as not verified.
    /// </summary>
    public bool IsVerified { get; set; }
}
