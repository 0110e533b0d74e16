using Microsoft.Extensions.Primitives;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model;

/// <summary>
/// PageablePendingTransactionResources
/// </summary>
public class PageablePendingTransactionResources : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PageablePendingTransactionResources" /> class.
    /// </summary>
    /// <param name="pendingTransactions"></param>
    /// <param name="paging"></param>
    [JsonConstructor]
    public PageablePendingTransactionResources(List<PendingTransaction> pendingTransactions, Paging paging)
    {
        // Stores the given references with no null check. The converter rejects a missing or null
        // list or paging before calling this.
        PendingTransactions = pendingTransactions;
        Paging = paging;
    }

    /// <summary>
    /// A list of pending transaction resources matching the given search criteria.
    /// </summary>
    /// <value>A list of pending transaction resources matching the given search criteria.</value>
    [JsonPropertyName("pendingTransactions")]
    public List<PendingTransaction> PendingTransactions { get; set; }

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
        sb.Append("class PageablePendingTransactionResources {\n");
        // List<T> does not override ToString, so this prints the list's type name, not its items.
        sb.Append("  PendingTransactions: ").Append(PendingTransactions).Append("\n");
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
        // Reports no errors, so validation passes even when a property is null.
        yield break;
    }
}
