/*
 * Wraps a not-found failure with a status code, request id and raw response content; the caller
 * supplies the code, so the type does not fix it.
 */
namespace obletec.zaldaTec.Contracts.Responses.Exceptions;

public class ApiNotFoundException : Exception
{
    public int StatusCode { get; }

    public string? XRequestId { get; }

    public string? RawContent { get; }

    public ApiNotFoundException(string message, int statusCode, string? xRequestId = null, string? rawContent = null) : base(message)
    {
        this.StatusCode = statusCode;
        this.XRequestId = xRequestId;
        this.RawContent = rawContent;
    }
}
