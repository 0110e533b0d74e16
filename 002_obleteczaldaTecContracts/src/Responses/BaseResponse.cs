/*
 * Holds the request id, success flag and error text that the derived response types share.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class BaseResponse : IBaseResponse
{ 
    // Technical req id
    public string XRequestId { get; set; }  

    // Logical validity in app   
    public bool Success { get; set; }
    public string? ErrorMessage { get; set; }

    public BaseResponse(string xrequestId)
    {
        XRequestId = xrequestId;
        // Each response starts out successful, so code reporting a failure must set Success to
        // false itself.
        Success = true;
    }
}
