using io.zaldatec.common.Model;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// PageableBankGroupList
    /// </summary>
    public class PageableBankGroupList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageableBankGroupList" /> class.
        /// </summary>
        /// <param name="bankGroups">bankGroups (required).</param>
        /// <param name="paging">paging (required).</param>
        [JsonConstructor]
        public PageableBankGroupList(List<BankGroup> bankGroups, Paging paging)
        {
            // No null check here. The JSON converter rejects missing or null values before calling
            // this, but direct callers can still pass null.
            BankGroups = bankGroups;
            Paging = paging;
        }

        /// <summary>
        /// Gets or Sets BankGroups
        /// </summary>
        [JsonPropertyName("bankGroups")]
        public List<BankGroup> BankGroups { get; set; }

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
            StringBuilder sb = new StringBuilder();
            sb.Append("class PageableBankGroupList {\n");
            // Append on a List prints the list's type name, not the bank groups it holds.
            sb.Append("  BankGroups: ").Append(BankGroups).Append("\n");
            sb.Append("  Paging: ").Append(Paging).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Nothing is checked, so validation always succeeds, even when BankGroups or Paging is
            // null.
            yield break;
        }
    }
}
