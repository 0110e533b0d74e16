/*
 * A single flag reporting whether the user is verified.
 */
namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IVerifyUserResponseData
    {
        bool IsVerified { get; set; }
    }
}
