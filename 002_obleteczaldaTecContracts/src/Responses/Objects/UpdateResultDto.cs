/*
 * Records an update's result status and timestamp with an optional error type and message, and
 * prints them for logs.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

public class UpdateResultDto
{
    public UpdateResultStatus Result { get; set; }

    public ErrorType? ErrorType { get; set; }

    /// <summary>
    /// An unset Timestamp is DateTime.MinValue, and ToString formats it with the current culture.
    /// </summary>
    public DateTime Timestamp { get; set; }

    public string? ErrorMessage { get; set; }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class UpdateResult {\n");
        sb.Append("  Result: ").Append(Result).Append('\n');
        sb.Append("  Timestamp: ").Append(Timestamp).Append('\n');
        sb.Append("  ErrorMessage: ").Append(ErrorMessage).Append('\n');
        sb.Append("  ErrorType: ").Append(ErrorType).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }
}
