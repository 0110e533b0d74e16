/*
 * User update fields, where Email and Phone are nullable and IsAutoUpdateEnabled is a plain bool.
 */
namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IUpdateUserRequest
    {
        string? Email { get; set; }

        bool IsAutoUpdateEnabled { get; set; }

        string? Phone { get; set; }
    }
}
