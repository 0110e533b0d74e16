/*
 * Data for creating a user, where Id and Password are non-nullable and Email and Phone are
 * optional.
 */
namespace obletec.zaldaTec.Contracts.Requests
{
    public interface ICreateUserRequest
    {
        string Id { get; set; }

        string Password { get; set; }

        string? Email { get; set; }
        
        string? Phone { get; set; } 

        bool IsAutoUpdateEnabled { get; set; } 
    }
}
