/*
 * A credentials pair of Id and Password for an OAuth request.
 */
namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IOAuthRequest
    {
        string Id { get; set; }

        string Password { get; set; }
    }
}
