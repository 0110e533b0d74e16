/*
 * The same four fields as ICreateUserResponseData, for the authorized user.
 */
namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetAuthorizedUserResponseData
    {
        string Id { get; set; }

        string? Email { get; set; }

        string? Phone { get; set; }

        bool IsAutoUpdateEnabled { get; set; }
    }
}
