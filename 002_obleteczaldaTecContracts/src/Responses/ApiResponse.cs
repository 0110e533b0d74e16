/*
 * Adds an optional typed Data payload on top of the request id and status fields from
 * BaseResponse.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public abstract class ApiResponse<T> : BaseResponse, IApiResponse<T>
{
    public T? Data { get; set; }

    public ApiResponse(string xrequestId, T? data) : base(xrequestId)
    {
        Data = data;
    }

    public ApiResponse(string xrequestId) : base(xrequestId) { }
}
