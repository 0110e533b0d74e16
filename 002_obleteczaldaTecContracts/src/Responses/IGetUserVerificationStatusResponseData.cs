/*
 * A user id with its verification flag.
 */
namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetUserVerificationStatusResponseData
    {
        bool IsVerified { get; set; }

        string Id { get; set; }
    }
}
