/*
 * Envelope with no payload, holding the XRequestId string, a Success flag and an optional
 * ErrorMessage.
 */
namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IBaseResponse
    {
        string XRequestId { get; set; }

        bool Success { get; set; }

        string? ErrorMessage { get; set; }
    }
}
