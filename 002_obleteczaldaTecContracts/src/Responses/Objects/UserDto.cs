/*
 * Holds user fields as strings that default to empty rather than null, plus an auto-update flag;
 * the class has no ToString override.
 */
namespace obletec.zaldaTec.Contracts.Responses.Objects;

public class UserDto
{
    public string Id { get; set; } = "";

    public string Password { get; set; } = "";

    public string Email { get; set; } = "";

    public string CreatedDate { get; set; } = "";

    public string Phone { get; set; } = "";

    public bool IsAutoUpdateEnabled { get; set; }
}
