/*
 * A user as returned after creation, with the same fields as ICreateUserRequest except Password.
 */
namespace obletec.zaldaTec.Contracts.Responses
{
    public interface ICreateUserResponseData
    {
        string Id { get; set; }

        string? Email { get; set; }

        string? Phone { get; set; }

        bool IsAutoUpdateEnabled { get; set; }
    }
}
