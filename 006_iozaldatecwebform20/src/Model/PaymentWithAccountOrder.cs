using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// PaymentWithAccountOrder
    /// </summary>
    public class PaymentWithAccountOrder : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentWithAccountOrder" /> class.
        /// </summary>
        [JsonConstructor]
        public PaymentWithAccountOrder(
            PaymentWithAccountRecipient recipient,
            Amount amount,
            Option<System.Collections.Generic.List<string>> structuredRemittanceInformation = default,
            Option<string> purpose = default,
            Option<string> sepaPurposeCode = default,
            Option<string> endToEndId = default)
        {
            // Recipient and amount are stored without null checks.
            Recipient = recipient;
            Amount = amount;
            // Optional values are kept as options so unset and null stay distinct when the order
            // is serialized.
            StructuredRemittanceInformationOption = structuredRemittanceInformation;
            PurposeOption = purpose;
            SepaPurposeCodeOption = sepaPurposeCode;
            EndToEndIdOption = endToEndId;
        }

        /// <summary>
        /// Gets or Sets Recipient
        /// </summary>
        [JsonPropertyName("recipient")]
        public PaymentWithAccountRecipient Recipient { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public Amount Amount { get; set; }

        /// <summary>
        /// Used to track the state of StructuredRemittanceInformation
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<System.Collections.Generic.List<string>> StructuredRemittanceInformationOption { get; private set; }

        /// <summary>
        /// List of 140-character structured purpose lines, sent to the payee; Beware of character limitations of SEPA transactions!
        /// </summary>
        /// <value>List of 140-character structured purpose lines, sent to the payee; Beware of character limitations of SEPA transactions!</value>
        [JsonPropertyName("structuredRemittanceInformation")]
        public System.Collections.Generic.List<string>? StructuredRemittanceInformation { get { return StructuredRemittanceInformationOption; }set { StructuredRemittanceInformationOption = new(value); } }

        /// <summary>
        /// Used to track the state of Purpose
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PurposeOption { get; private set; }

        /// <summary>
        /// Unstructured text, sent to the payee; Beware of character limitations of SEPA transactions!
        /// </summary>
        /// <value>Unstructured text, sent to the payee; Beware of character limitations of SEPA transactions!</value>
        [JsonPropertyName("purpose")]
        public string? Purpose { get { return PurposeOption; }set { PurposeOption = new(value); } }

        /// <summary>
        /// Used to track the state of SepaPurposeCode
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SepaPurposeCodeOption { get; private set; }

        /// <summary>
        /// SEPA Purpose Code (code for the purpose of the transfer as defined by SEPA ISO standard)  Not yet documented - see [EPC Code List](http://www.europeanpaymentscouncil.eu/index.cfm/knowledge-bank/epc-documents/sepa-purpose-code-2010/)
        /// </summary>
        /// <value>SEPA Purpose Code (code for the purpose of the transfer as defined by SEPA ISO standard)  Not yet documented - see [EPC Code List](http://www.europeanpaymentscouncil.eu/index.cfm/knowledge-bank/epc-documents/sepa-purpose-code-2010/)</value>
        [JsonPropertyName("sepaPurposeCode")]
        public string? SepaPurposeCode { get { return SepaPurposeCodeOption; }set { SepaPurposeCodeOption = new(value); } }

        /// <summary>
        /// Used to track the state of EndToEndId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> EndToEndIdOption { get; private set; }

        /// <summary>
        /// End to end ID of a single order
        /// </summary>
        /// <value>End to end ID of a single order</value>
        [JsonPropertyName("endToEndId")]
        public string? EndToEndId { get { return EndToEndIdOption; }set { EndToEndIdOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PaymentWithAccountOrder {\n");
            sb.Append("  Recipient: ").Append(Recipient).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            // A list is added through its ToString, which shows its type name rather than its
            // lines.
            sb.Append("  StructuredRemittanceInformation: ").Append(StructuredRemittanceInformation).Append("\n");
            sb.Append("  Purpose: ").Append(Purpose).Append("\n");
            sb.Append("  SepaPurposeCode: ").Append(SepaPurposeCode).Append("\n");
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
            // Purpose may run from 1 to 2000 characters; only an empty string fails the lower
            // bound.
            if (Purpose != null && Purpose.Length > 2000){
                yield return new ValidationResult("Invalid value for Purpose, length must be less than 2000.", new [] { "Purpose" });
            }
            if (Purpose != null && Purpose.Length < 1){
                yield return new ValidationResult("Invalid value for Purpose, length must be greater than 1.", new [] { "Purpose" });
            }

            // SepaPurposeCode (string) pattern
            Regex regexSepaPurposeCode = new Regex(@"^[a-zA-Z0-9]{4}$", RegexOptions.CultureInvariant);
            // A null code is not checked, so it passes.
            if (this.SepaPurposeCodeOption.Value != null && !regexSepaPurposeCode.Match(this.SepaPurposeCodeOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for SepaPurposeCode, must match a pattern of " + regexSepaPurposeCode, new [] { "SepaPurposeCode" });
            }

            // The check is strictly greater than 35, so a 35-character end-to-end id passes; the
            // range is 1 to 35.
            if (EndToEndId != null && EndToEndId.Length > 35){
                yield return new ValidationResult("Invalid value for EndToEndId, length must be less than 35.", new [] { "EndToEndId" });
            }
            if (EndToEndId != null && EndToEndId.Length < 1){
                yield return new ValidationResult("Invalid value for EndToEndId, length must be greater than 1.", new [] { "EndToEndId" });
            }

            // The structured remittance lines are not checked here; their 140-character limit is
            // not enforced.
            yield break;
        }
    }
}
