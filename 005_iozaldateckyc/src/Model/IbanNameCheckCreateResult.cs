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
    /// IbanNameCheckCreateResult
    /// </summary>
    public class IbanNameCheckCreateResult : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IbanNameCheckCreateResult" /> class.
        /// </summary>
        /// <param name="checkResults">checkResults (required)</param>
        /// <param name="customerReference">Identifying your request, e.g. &#x60;sEPA_transactionRef&#x60; (optional)</param>
        [JsonConstructor]
        public IbanNameCheckCreateResult(List<IbanNameCheckItem> checkResults, Option<string?> customerReference = default)
        {
            // checkResults is stored as given; only the converter enforces that it is not null.
            CheckResults = checkResults;
            CustomerReferenceOption = customerReference;
        }

        /// <summary>
        /// Gets or Sets CheckResults
        /// </summary>
        [JsonPropertyName("checkResults")]
        public List<IbanNameCheckItem> CheckResults { get; set; }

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
            sb.Append("class IbanNameCheckCreateResult {\n");
            sb.Append("  CheckResults: ").Append(CheckResults).Append("\n");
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
            // Allows up to 100 characters inclusive despite the wording; a null reference is not
            // checked.
            if (CustomerReference != null && CustomerReference.Length > 100)
            {
                yield return new ValidationResult("Invalid value for CustomerReference, length must be less than 100.", new[] { "CustomerReference" });
            }
        }
    }
}
