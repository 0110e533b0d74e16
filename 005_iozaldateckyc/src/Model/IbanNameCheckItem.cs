using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// IbanNameCheckItem
    /// </summary>
    public class IbanNameCheckItem : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IbanNameCheckItem" /> class.
        /// </summary>
        /// <param name="checkReference">Identifying your check request, e.g. &#x60;sEPA_transactionRef&#x60; (required)</param>
        /// <param name="checkResult">checkResult (required)</param>
        [JsonConstructor]
        public IbanNameCheckItem(string checkReference, IbanNameCheckResult checkResult)
        {
            // Neither argument is checked here; the null checks are in the converter's Read and
            // WriteProperties.
            CheckReference = checkReference;
            CheckResult = checkResult;
        }

        /// <summary>
        /// Identifying your check request, e.g. &#x60;sEPA_transactionRef&#x60;
        /// </summary>
        /// <value>Identifying your check request, e.g. &#x60;sEPA_transactionRef&#x60;</value>
        [JsonPropertyName("checkReference")]
        public string CheckReference { get; set; }

        /// <summary>
        /// Gets or Sets CheckResult
        /// </summary>
        [JsonPropertyName("checkResult")]
        public IbanNameCheckResult CheckResult { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class IbanNameCheckItem {\n");
            sb.Append("  CheckReference: ").Append(CheckReference).Append("\n");
            sb.Append("  CheckResult: ").Append(CheckResult).Append("\n");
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
            // Length 1 to 100 inclusive is valid; a null reference passes validation.
            if (CheckReference != null && CheckReference.Length > 100)
            {
                yield return new ValidationResult("Invalid value for CheckReference, length must be less than 100.", new[] { "CheckReference" });
            }

            // Only the empty string fails, despite the message saying greater than 1.
            if (CheckReference != null && CheckReference.Length < 1)
            {
                yield return new ValidationResult("Invalid value for CheckReference, length must be greater than 1.", new[] { "CheckReference" });
            }
        }
    }
}
