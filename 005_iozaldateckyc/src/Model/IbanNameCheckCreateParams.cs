using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// IbanNameCheckCreateParams
    /// </summary>
    public class IbanNameCheckCreateParams : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IbanNameCheckCreateParams" /> class.
        /// </summary>
        /// <param name="checks">checks (required)</param>
        /// <param name="customerReference">Identifying your request, e.g. &#x60;sEPA_transactionRef&#x60; (optional)</param>
        [JsonConstructor]
        public IbanNameCheckCreateParams(List<IbanNameCheckRequest> checks, Option<string?> customerReference = default)
        {
            // checks is stored as given; the converter rejects a null list, but this constructor
            // does not.
            Checks = checks;
            CustomerReferenceOption = customerReference;
        }

        /// <summary>
        /// Gets or Sets Checks
        /// </summary>
        [JsonPropertyName("checks")]
        public List<IbanNameCheckRequest> Checks { get; set; }

        /// <summary>
        /// Used to track the state of CustomerReference
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CustomerReferenceOption { get; private set; }

        /// <summary>
        /// Identifying your request, e.g. &#x60;sEPA_transactionRef&#x60;
        /// </summary>
        /// <value>Identifying your request, e.g. &#x60;sEPA_transactionRef&#x60;</value>
        [JsonPropertyName("customerReference")]
        public string? CustomerReference { get { return this.CustomerReferenceOption; } set { this.CustomerReferenceOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class IbanNameCheckCreateParams {\n");
            sb.Append("  Checks: ").Append(Checks).Append("\n");
            sb.Append("  CustomerReference: ").Append(CustomerReference).Append("\n");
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
            // The limit allows up to 100 characters inclusive; 101 fails even though the message
            // says less than 100. A null reference passes.
            if (CustomerReference != null && CustomerReference.Length > 100)
            {
                yield return new ValidationResult("Invalid value for CustomerReference, length must be less than 100.", new[] { "CustomerReference" });
            }
        }
    }
}
