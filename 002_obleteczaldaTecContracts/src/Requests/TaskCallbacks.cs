/*
 * Holds two optional callback strings with fixed JSON names and prints them for logs.
 */
using System.Text.Json.Serialization;

namespace obletec.zaldaTec.Contracts.Requests;

public class TaskCallbacks
{
    /// <summary>
    /// The explicit names keep these JSON keys fixed, whatever naming policy the serializer uses.
    /// </summary>
    [JsonPropertyName("finalised")]
    public string? Finalised { get; set; }

    [JsonPropertyName("webFormRequired")]
    public string? WebFormRequired { get; set; }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class TaskCallbacks {\n");
        sb.Append("  Finalised: ").Append(Finalised).Append('\n');
        sb.Append("  WebFormRequired: ").Append(WebFormRequired).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }
}
