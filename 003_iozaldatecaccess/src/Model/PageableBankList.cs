using io.zaldatec.common.Model;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// PageableBankList
    /// </summary>
    public class PageableBankList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageableBankList" /> class.
        /// </summary>
        /// <param name="banks">banks (required).</param>
        /// <param name="paging">paging (required).</param>
        [JsonConstructor]
        public PageableBankList(List<Bank> banks, Paging paging)
        {
            // Arguments are stored as given, with no null check. Only the JSON converter rejects
            // missing or null values.
            Banks = banks;
            Paging = paging;
        }

        /// <summary>
        /// Gets or Sets Banks
        /// </summary>
        [JsonPropertyName("banks")]
        public List<Bank> Banks { get; set; }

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
            sb.Append("class PageableBankList {\n");
            // StringBuilder.Append on a List writes the list's type name, not its banks.
            sb.Append("  Banks: ").Append(Banks).Append("\n");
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
            // Always valid: no rule is checked, so a null Banks or Paging passes.
            yield break;
        }
    }
}
