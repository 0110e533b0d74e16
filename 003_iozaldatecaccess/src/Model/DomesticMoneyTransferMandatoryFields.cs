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
    /// Mandatory fields for SEPA credit transfers
    /// </summary>
    public class DomesticMoneyTransferMandatoryFields : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DomesticMoneyTransferMandatoryFields" /> class
        /// </summary>
        /// <param name="endToEndId"></param>
        [JsonConstructor]
        public DomesticMoneyTransferMandatoryFields(Option<bool?> endToEndId = default)
        {
            // The default stays unset, so endToEndId is left out of the JSON when it is not given.
            EndToEndIdOption = endToEndId;
        }

        /// <summary>
        /// Used to track the state of EndToEndId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> EndToEndIdOption { get; private set; }

        /// <summary>
        /// true if the ENDTOEND_ID field is mandatory
        /// </summary>
        [JsonPropertyName("endToEndId")]
        public bool? EndToEndId { get { return this.EndToEndIdOption; } set { this.EndToEndIdOption = new Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class DomesticMoneyTransferMandatoryFields {\n");
            // A null value appends nothing after the label.
            sb.Append("  EndToEndId: ").Append(EndToEndId).Append("\n");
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
            // Nothing is checked, so validation always succeeds.
            yield break;
        }
    }
}
