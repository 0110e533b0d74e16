using io.zaldatec.common.Model;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// PageableBankSideStandingOrderResources
    /// </summary>
    public class PageableBankSideStandingOrderResources : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageableBankSideStandingOrderResources" /> class.
        /// </summary>
        /// <param name="standingOrders">standingOrders (required).</param>
        /// <param name="paging">paging (required).</param>
        [JsonConstructor]
        public PageableBankSideStandingOrderResources(List<BankSideStandingOrder> standingOrders, Paging paging)
        {
            // Stored unchecked. Null can reach these properties when the constructor is called
            // directly rather than from the JSON converter.
            StandingOrders = standingOrders;
            Paging = paging;
        }

        /// <summary>
        /// Gets or Sets StandingOrders
        /// </summary>
        [JsonPropertyName("standingOrders")]
        public List<BankSideStandingOrder> StandingOrders { get; set; }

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
            sb.Append("class PageableBankSideStandingOrderResources {\n");
            // Appending a List writes its type name, so the standing orders themselves do not
            // appear in the text.
            sb.Append("  StandingOrders: ").Append(StandingOrders).Append("\n");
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
            // Returns no results, so every instance validates, whatever StandingOrders and Paging
            // hold.
            yield break;
        }
    }
}
