using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Constraints for domestic money transfers
    /// </summary>
    public class DomesticMoneyTransferConstraints : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DomesticMoneyTransferConstraints" /> class
        /// </summary>
        /// <param name="mandatoryFields"></param>
        [JsonConstructor]
        public DomesticMoneyTransferConstraints(Option<DomesticMoneyTransferMandatoryFields?> mandatoryFields = default)
        {
            // Leaving the default unset means the property is left out when the object is written.
            MandatoryFieldsOption = mandatoryFields;
        }

        /// <summary>
        /// Used to track the state of MandatoryFields
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DomesticMoneyTransferMandatoryFields?> MandatoryFieldsOption { get; private set; }

        /// <summary>
        /// Mandatory fields for SEPA credit transfers
        /// </summary>
        [JsonPropertyName("mandatoryFields")]
        public DomesticMoneyTransferMandatoryFields? MandatoryFields { get { return this.MandatoryFieldsOption; } set { this.MandatoryFieldsOption = new Option<DomesticMoneyTransferMandatoryFields?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class DomesticMoneyTransferConstraints {\n");
            // A null MandatoryFields appends nothing, so the line ends right after the label.
            sb.Append("  MandatoryFields: ").Append(MandatoryFields).Append("\n");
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
            // No rules are checked, so validation always passes for this type.
            yield break;
        }
    }
}
