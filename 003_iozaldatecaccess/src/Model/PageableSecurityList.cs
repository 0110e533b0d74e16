using Microsoft.Extensions.Primitives;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model;

/// <summary>
/// PageableSecurityList
/// </summary>
public class PageableSecurityList : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PageableSecurityList" /> class.
    /// </summary>
    /// <param name="securities"></param>
    /// <param name="paging"></param>
    [JsonConstructor]
    public PageableSecurityList(List<Security> securities, Paging paging)
    {
        // Keeps the given references unchecked. Nulls are stopped earlier by the converter when
        // reading.
        Securities = securities;
        Paging = paging;
    }

    /// <summary>
    /// A list of security resources matching the given search criteria.
    /// </summary>
    /// <value>A list of security resources matching the given search criteria.</value>
    [JsonPropertyName("securities")]
    public List<Security> Securities { get; set; }

    /// <summary>
    /// Gets or Sets Paging
    /// </summary>
    [JsonPropertyName("paging")]
    public Paging Paging { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("class PageableSecurityList {\n");
        // List<T> has no ToString override, so this shows the list type name, not the securities.
        sb.Append("  Securities: ").Append(Securities).Append("\n");
        sb.Append("  Paging: ").Append(Paging).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// Validates the properties of the instance
    /// </summary>
    /// <returns>Validation results</returns>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // Yields no results, so no property is ever reported as invalid.
        yield break;
    }
}
