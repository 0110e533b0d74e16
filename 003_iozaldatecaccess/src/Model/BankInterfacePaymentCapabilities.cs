using System;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;
using System.Collections.Generic;

namespace io.zaldatec.access.Model {
    /// <summary>
    /// Represents payment capabilities of a bank connection.
    /// </summary>
    public class BankInterfacePaymentCapabilities : IValidatableObject {
        /// <summary>
        /// Initializes a new instance of the <see cref="BankInterfacePaymentCapabilities" />.
        /// </summary>
        /// <param name="sepaDirectDebit">Specifies if SEPA direct debit transactions are supported for this interface.</param>
        /// <param name="sepaMoneyTransfer">Specifies if SEPA money transfers are supported for this interface.</param>
        /// <param name="sepaInstantMoneyTransfer">Specifies if SEPA Instant payments are supported for this interface.</param>
        /// <param name="sepaCollectiveMoneyTransfer">Specifies if SEPA Collective money transfers are supported for this interface.</param>
        /// <param name="sepaFutureDatedMoneyTransfer">Specifies if SEPA Future Dated money transfers are supported for this interface.</param>
        /// <param name="sepaStandingOrder">Specifies if SEPA StandingOrders transactions are supported for this interface.</param>
        /// <param name="domesticMoneyTransfer">Specifies if domestic money transfers are supported for this interface.</param>
        /// <param name="domesticCollectiveMoneyTransfer">Specifies if domestic Collective money transfers are supported for this interface.</param>
        /// <param name="domesticFutureDatedMoneyTransfer">Specifies if domestic Future Dated money transfers are supported for this interface.</param>
        [JsonConstructor]
        public BankInterfacePaymentCapabilities(bool sepaDirectDebit, bool sepaMoneyTransfer, bool sepaInstantMoneyTransfer, bool sepaCollectiveMoneyTransfer, bool sepaFutureDatedMoneyTransfer, bool sepaStandingOrder, bool domesticMoneyTransfer, bool domesticCollectiveMoneyTransfer, bool domesticFutureDatedMoneyTransfer) {
            // All nine flags are plain bools, so an instance built here always carries a value for
            // every capability; there is no unset state to track as the constraints model does.
            SepaDirectDebit = sepaDirectDebit;
            SepaMoneyTransfer = sepaMoneyTransfer;
            SepaInstantMoneyTransfer = sepaInstantMoneyTransfer;
            SepaCollectiveMoneyTransfer = sepaCollectiveMoneyTransfer;
            SepaFutureDatedMoneyTransfer = sepaFutureDatedMoneyTransfer;
            SepaStandingOrder = sepaStandingOrder;
            DomesticMoneyTransfer = domesticMoneyTransfer;
            DomesticCollectiveMoneyTransfer = domesticCollectiveMoneyTransfer;
            DomesticFutureDatedMoneyTransfer = domesticFutureDatedMoneyTransfer;
        }

        /// <summary>
        /// Specifies if SEPA direct debit transactions are supported for this interface.
        /// </summary>
        
        [JsonPropertyName("sepaDirectDebit")]
        public bool SepaDirectDebit { get; set; }

        /// <summary>
        /// Specifies if SEPA money transfers are supported for this interface.
        /// </summary>
        
        [JsonPropertyName("sepaMoneyTransfer")]
        public bool SepaMoneyTransfer { get; set; }

        /// <summary>
        /// Specifies if SEPA Instant payments are supported for this interface.
        /// </summary>
        
        [JsonPropertyName("sepaInstantMoneyTransfer")]
        public bool SepaInstantMoneyTransfer { get; set; }

        /// <summary>
        /// Specifies if SEPA Collective money transfers are supported for this interface.
        /// </summary>
        
        [JsonPropertyName("sepaCollectiveMoneyTransfer")]
        public bool SepaCollectiveMoneyTransfer { get; set; }

        /// <summary>
        /// Specifies if SEPA Future Dated money transfers are supported for this interface.
        /// </summary>
        
        [JsonPropertyName("sepaFutureDatedMoneyTransfer")]
        public bool SepaFutureDatedMoneyTransfer { get; set; }

        /// <summary>
        /// Specifies if SEPA StandingOrders transactions are supported for this interface.
        /// </summary>
        
        [JsonPropertyName("sepaStandingOrder")]
        public bool SepaStandingOrder { get; set; }

        /// <summary>
        /// Specifies if domestic money transfers are supported for this interface.
        /// </summary>
        
        [JsonPropertyName("domesticMoneyTransfer")]
        public bool DomesticMoneyTransfer { get; set; }

        /// <summary>
        /// Specifies if domestic Collective money transfers are supported for this interface.
        /// </summary>
        
        [JsonPropertyName("domesticCollectiveMoneyTransfer")]
        public bool DomesticCollectiveMoneyTransfer { get; set; }

        /// <summary>
        /// Specifies if domestic Future Dated money transfers are supported for this interface.
        /// </summary>
        
        [JsonPropertyName("domesticFutureDatedMoneyTransfer")]
        public bool DomesticFutureDatedMoneyTransfer { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            // The output lists every flag on its own line in declaration order, which keeps debug
            // dumps of two instances easy to compare line by line.
            var sb = new StringBuilder();
            sb.Append("class BankInterfacePaymentCapabilities {\n");
            // Appending a bool writes True or False with a capital letter, unlike the lower-case
            // true and false in the JSON form.
            sb.Append("  SepaDirectDebit: ").Append(SepaDirectDebit).Append("\n");
            sb.Append("  SepaMoneyTransfer: ").Append(SepaMoneyTransfer).Append("\n");
            sb.Append("  SepaInstantMoneyTransfer: ").Append(SepaInstantMoneyTransfer).Append("\n");
            sb.Append("  SepaCollectiveMoneyTransfer: ").Append(SepaCollectiveMoneyTransfer).Append("\n");
            sb.Append("  SepaFutureDatedMoneyTransfer: ").Append(SepaFutureDatedMoneyTransfer).Append("\n");
            sb.Append("  SepaStandingOrder: ").Append(SepaStandingOrder).Append("\n");
            sb.Append("  DomesticMoneyTransfer: ").Append(DomesticMoneyTransfer).Append("\n");
            sb.Append("  DomesticCollectiveMoneyTransfer: ").Append(DomesticCollectiveMoneyTransfer).Append("\n");
            sb.Append("  DomesticFutureDatedMoneyTransfer: ").Append(DomesticFutureDatedMoneyTransfer).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext) {
            // No rules apply beyond the types themselves, so validation always succeeds with no
            // results.
            yield break;
        }
    }
}
