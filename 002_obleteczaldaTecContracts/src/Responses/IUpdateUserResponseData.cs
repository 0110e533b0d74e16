/*
 * User fields returned after an update, mirroring IUpdateUserRequest.
 */
namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IUpdateUserResponseData
    {
        string? Email { get; set; }

        string? Phone { get; set; }

        bool IsAutoUpdateEnabled { get; set; }
    }
}
