using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Contains values for the ids of IBAN-rules to be deleted.
    /// </summary>
    public class IbanRuleIdentifiersParams : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IbanRuleIdentifiersParams" /> class.
        /// </summary>
        /// <param name="ids">List of IBAN-rule identifiers.</param>
        [JsonConstructor]
        public IbanRuleIdentifiersParams(List<long> ids)
        {
            // The caller's list reference is kept, so later changes to that list show through.
            // Null is not rejected.
            Ids = ids;
        }

        /// <summary>
        /// List of IBAN-rule identifiers
        /// </summary>
        /// <value>List of IBAN-rule identifiers</value>
        [JsonPropertyName("ids")]
        public List<long> Ids { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("class IbanRuleIdentifiersParams {\n");
            // Appending the list writes List's ToString, which gives the type name, not the ids.
            sb.Append("  Ids: ").Append(Ids).Append("\n");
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
            // No rule is checked, so an empty list passes validation.
            yield break;
        }
    }
}
