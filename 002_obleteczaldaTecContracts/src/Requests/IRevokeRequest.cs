/*
 * Carries the single token string for a revoke request.
 */
namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IRevokeRequest
    {
        string Token { get; set; }
    }
}
