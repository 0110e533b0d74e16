/*
 * Pairs a user Id with the Password to set.
 */
namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IUpdateUserPasswordRequest
    {
        string Id { get; set; }

        string Password { get; set; }
    }
}
