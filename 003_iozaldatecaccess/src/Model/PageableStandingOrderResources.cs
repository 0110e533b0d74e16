using Microsoft.Extensions.Primitives;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model;

/// <summary>
/// PageableStandingOrderResources
/// </summary>
public class PageableStandingOrderResources : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PageableStandingOrderResources" /> class.
    /// </summary>
    /// <param name="standingOrders"></param>
    /// <param name="paging"></param>
    [JsonConstructor]
    public PageableStandingOrderResources(List<StandingOrder> standingOrders, Paging paging)
    {
        // Assigns the references as given, with no null check. Both properties have public
        // setters, so a null set later is caught only when writing.
        StandingOrders = standingOrders;
        Paging = paging;
    }

    /// <summary>
    /// A list of standing order resources matching the given search criteria.
    /// </summary>
    /// <value>A list of standing order resources matching the given search criteria.</value>
    [JsonPropertyName("standingOrders")]
    public List<StandingOrder> StandingOrders { get; set; }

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
        sb.Append("class PageableStandingOrderResources {\n");
        // List<T> does not override ToString, so this prints the list's type name rather than the
        // standing orders.
        sb.Append("  StandingOrders: ").Append(StandingOrders).Append("\n");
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
        // Returns no results, so validation never reports a problem, even for null properties.
        yield break;
    }
}
