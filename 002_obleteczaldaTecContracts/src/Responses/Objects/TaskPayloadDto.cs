/*
 * Holds a task's bank connection id with an optional web form, error code and error message, and
 * prints them for logs.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

public class TaskPayloadDto
{
    public TaskPayloadErrorCodeEnum? ErrorCode { get; set; }

    public long BankConnectionId { get; set; }

    public WebFormInfoDto? WebForm { get; set; }

    public string? ErrorMessage { get; set; }

    /// <summary>
    /// The nested WebForm prints its own block, and a null ErrorCode leaves its label empty.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class TaskPayloadDto {\n");
        sb.Append("  BankConnectionId: ").Append(BankConnectionId).Append('\n');
        sb.Append("  WebForm: ").Append(WebForm).Append('\n');
        sb.Append("  ErrorCode: ").Append(ErrorCode).Append('\n');
        sb.Append("  ErrorMessage: ").Append(ErrorMessage).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }
}
