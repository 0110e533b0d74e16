using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Text.Json.Serialization;
using System.Text.Json;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// The fields that are mandatory in SEPA money transfer orders
    /// </summary>
    public class SepaMoneyTransferMandatoryFields : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SepaMoneyTransferMandatoryFields" /> class.
        /// </summary>
        /// <param name="purpose">If true, the &#x60;purpose&#x60; field is mandatory in SEPA money transfer orders.</param>
        /// <param name="counterpartName">If true, the &#x60;counterpartName&#x60; field is mandatory in SEPA money transfer orders.</param>
        /// <param name="counterpartBic">If true, the &#x60;counterpartBic&#x60; field is mandatory in SEPA money transfer orders.</param>
        /// <param name="counterpartBankName">If true, the &#x60;counterpartBankName&#x60; field is mandatory in SEPA money transfer orders.</param>
        /// <param name="endToEndId">If true, the &#x60;endToEndId&#x60; field is mandatory in SEPA money transfer orders.</param>
        /// <param name="counterpartAddress">counterpartAddress.</param>
        [JsonConstructor]
        public SepaMoneyTransferMandatoryFields(Option<bool?> purpose = default, Option<bool?> counterpartName = default, Option<bool?> counterpartBic = default, Option<bool?> counterpartBankName = default, Option<bool?> endToEndId = default, Option<SepaMoneyTransferCounterpartAddressMandatoryFields> counterpartAddress = default)
        {
            // Each option is stored as given; default leaves the field unset, which is not the
            // same as false.
            PurposeOption = purpose;
            CounterpartNameOption = counterpartName;
            CounterpartBicOption = counterpartBic;
            CounterpartBankNameOption = counterpartBankName;
            // Whether purpose or endToEndId is needed as an either-or choice is given by
            // SepaMoneyTransferConstraints.PurposeOrEndToEndId, not by these two flags.
            EndToEndIdOption = endToEndId;
            // A nested address rules object that is present but empty means no counterpart address
            // is required at all, which is not the same as the option being unset.
            CounterpartAddressOption = counterpartAddress;
        }

        /// <summary>
        /// Used to track the state of Purpose
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> PurposeOption { get; private set; }

        /// <summary>
        /// If true, the &#x60;purpose&#x60; field is mandatory in SEPA money transfer orders.
        /// </summary>
        /// <value>If true, the &#x60;purpose&#x60; field is mandatory in SEPA money transfer orders.</value>
        [JsonPropertyName("purpose")]
        public bool? Purpose { get { return this.PurposeOption; } set { this.PurposeOption = new io.zaldatec.common.Client.Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartName
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> CounterpartNameOption { get; private set; }

        /// <summary>
        /// If true, the &#x60;counterpartName&#x60; field is mandatory in SEPA money transfer orders.
        /// </summary>
        /// <value>If true, the &#x60;counterpartName&#x60; field is mandatory in SEPA money transfer orders.</value>
        [JsonPropertyName("counterpartName")]
        public bool? CounterpartName { get { return this.CounterpartNameOption; } set { this.CounterpartNameOption = new io.zaldatec.common.Client.Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartBic
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> CounterpartBicOption { get; private set; }

        /// <summary>
        /// If true, the &#x60;counterpartBic&#x60; field is mandatory in SEPA money transfer orders.
        /// </summary>
        /// <value>If true, the &#x60;counterpartBic&#x60; field is mandatory in SEPA money transfer orders.</value>
        [JsonPropertyName("counterpartBic")]
        public bool? CounterpartBic { get { return this.CounterpartBicOption; } set { this.CounterpartBicOption = new io.zaldatec.common.Client.Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartBankName
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> CounterpartBankNameOption { get; private set; }

        /// <summary>
        /// If true, the &#x60;counterpartBankName&#x60; field is mandatory in SEPA money transfer orders.
        /// </summary>
        /// <value>If true, the &#x60;counterpartBankName&#x60; field is mandatory in SEPA money transfer orders.</value>
        [JsonPropertyName("counterpartBankName")]
        public bool? CounterpartBankName { get { return this.CounterpartBankNameOption; } set { this.CounterpartBankNameOption = new io.zaldatec.common.Client.Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of EndToEndId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> EndToEndIdOption { get; private set; }

        /// <summary>
        /// If true, the &#x60;endToEndId&#x60; field is mandatory in SEPA money transfer orders.
        /// </summary>
        /// <value>If true, the &#x60;endToEndId&#x60; field is mandatory in SEPA money transfer orders.</value>
        [JsonPropertyName("endToEndId")]
        public bool? EndToEndId { get { return this.EndToEndIdOption; } set { this.EndToEndIdOption = new io.zaldatec.common.Client.Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartAddress
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<SepaMoneyTransferCounterpartAddressMandatoryFields> CounterpartAddressOption { get; private set; }

        /// <summary>
        /// Gets or Sets CounterpartAddress
        /// </summary>
        [JsonPropertyName("counterpartAddress")]
        public SepaMoneyTransferCounterpartAddressMandatoryFields CounterpartAddress { get { return this.CounterpartAddressOption; } set { this.CounterpartAddressOption = new io.zaldatec.common.Client.Option<SepaMoneyTransferCounterpartAddressMandatoryFields>(value); } }

        /// <summary>
        /// Returns a string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SepaMoneyTransferMandatoryFields {\n");
            sb.Append("  Purpose: ").Append(Purpose).Append("\n");
            sb.Append("  CounterpartName: ").Append(CounterpartName).Append("\n");
            sb.Append("  CounterpartBic: ").Append(CounterpartBic).Append("\n");
            sb.Append("  CounterpartBankName: ").Append(CounterpartBankName).Append("\n");
            sb.Append("  EndToEndId: ").Append(EndToEndId).Append("\n");
            // The nested object is appended through its own ToString, so its multi-line block is
            // embedded as it is.
            sb.Append("  CounterpartAddress: ").Append(CounterpartAddress).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked, so any combination of flags passes validation.
            yield break;
        }
    }
}
