/*
 * Carries an optional IP address, device OS and user agent as strings and prints them one per
 * line.
 */
namespace obletec.zaldaTec.Contracts.Requests;

public class UserMetadata
{
    public string? IpAddress { get; set; }

    public string? DeviceOs { get; set; }

    public string? UserAgent { get; set; }

    /// <summary>
    /// A null value prints as an empty value after its label, and the block ends with a closing
    /// brace line.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class UserMetadata {\n");
        sb.Append("  IpAddress: ").Append(IpAddress).Append('\n');
        sb.Append("  DeviceOs: ").Append(DeviceOs).Append('\n');
        sb.Append("  UserAgent: ").Append(UserAgent).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }
}
