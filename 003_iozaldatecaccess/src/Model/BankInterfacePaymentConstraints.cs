using System;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;
using System.Collections.Generic;

namespace io.zaldatec.access.Model {
    /// <summary>
    /// Contains constraints for certain payment transactions (e.g. maximum executable transaction amount).
    /// </summary>
    public class BankInterfacePaymentConstraints : IValidatableObject {
        /// <summary>
        /// Initializes a new instance of the <see cref="BankInterfacePaymentConstraints" />.
        /// </summary>
        /// <param name="sepaMoneyTransfer">sepaMoneyTransfer</param>
        /// <param name="domesticMoneyTransfer">domesticMoneyTransfer</param>
        [JsonConstructor]
        public BankInterfacePaymentConstraints(Option<SepaMoneyTransferConstraints> sepaMoneyTransfer = default, Option<DomesticMoneyTransferConstraints> domesticMoneyTransfer = default) {
            // Keeping the Option lets the model remember whether a constraint was given at all, so
            // an absent one is left out on write rather than sent as null.
            SepaMoneyTransferOption = sepaMoneyTransfer;
            DomesticMoneyTransferOption = domesticMoneyTransfer;
        }

        /// <summary>
        /// Used to track if the property is set (even if its set to null).
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<SepaMoneyTransferConstraints> SepaMoneyTransferOption { get; private set; }

        /// <summary>
        /// Gets or Sets SepaMoneyTransfer
        /// </summary>
        [JsonPropertyName("sepaMoneyTransfer")]
        public SepaMoneyTransferConstraints SepaMoneyTransfer { get { return this.SepaMoneyTransferOption; } set { this.SepaMoneyTransferOption = new Option<SepaMoneyTransferConstraints>(value); } }

        /// <summary>
        /// Used to track if the property is set (even if its set to null).
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DomesticMoneyTransferConstraints> DomesticMoneyTransferOption { get; private set; }

        /// <summary>
        /// Gets or Sets DomesticMoneyTransfer
        /// </summary>
        [JsonPropertyName("domesticMoneyTransfer")]
        public DomesticMoneyTransferConstraints DomesticMoneyTransfer { get { return this.DomesticMoneyTransferOption; } set { this.DomesticMoneyTransferOption = new Option<DomesticMoneyTransferConstraints>(value); } }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            // An unset constraint prints as an empty value after its label, since the property
            // getter yields null for it.
            var sb = new StringBuilder();
            sb.Append("class BankInterfacePaymentConstraints {\n");
            sb.Append("  SepaMoneyTransfer: ").Append(SepaMoneyTransfer).Append("\n");
            sb.Append("  DomesticMoneyTransfer: ").Append(DomesticMoneyTransfer).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext) {
            // No rules apply at this level, so validation always succeeds with no results; nested
            // constraint objects are not validated from here.
            yield break;
        }
    }
}
