/*
 * Holds a web form's status, id and URL and prints them one per line.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

public class WebFormInfoDto
{
    /// <summary>
    /// Status is a non-nullable enum, so an unset status is the member with value 0.
    /// </summary>
    public WebFormStatus Status { get; set; }

    public string? Id { get; set; }

    public string? Url { get; set; }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class WebFormInfoDto {\n");
        sb.Append("  Id: ").Append(Id).Append('\n');
        sb.Append("  Url: ").Append(Url).Append('\n');
        sb.Append("  Status: ").Append(Status).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }
}
