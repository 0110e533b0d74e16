using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// StandalonePaymentOrder
    /// </summary>
    public class StandalonePaymentOrder : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StandalonePaymentOrder" /> class.
        /// </summary>
        /// <param name="recipient">recipient (required).</param>
        /// <param name="amount">amount (required).</param>
        /// <param name="structuredRemittanceInformation">The Remittance Information (\&quot;Verwendungszweck\&quot;) of this payment (structured as described by the European Payments Council. Note that at the moment the maximum length is taken for the first array member). If both &#x60;purpose&#x60; and &#x60;structuredRemittanceInformation&#x60; are filled, &#x60;purpose&#x60; is ignored.</param>
        /// <param name="purpose">The Remittance Information (\&quot;Verwendungszweck\&quot;) of this payment. If both &#x60;purpose&#x60; and &#x60;structuredRemittanceInformation&#x60; are filled, &#x60;purpose&#x60; is ignored.</param>
        /// <param name="sepaPurposeCode">The payment purpose code (also known as SEPA purpose code).</param>
        /// <param name="endToEndId">An end-to-end identifier for this payment.</param>
        [JsonConstructor]
        public StandalonePaymentOrder(StandalonePaymentRecipient recipient, Amount amount, Option<List<string>> structuredRemittanceInformation = default, Option<string> purpose = default, Option<string> sepaPurposeCode = default, Option<string> endToEndId = default)
        {
            // Recipient and Amount are stored without null checks, and Validate does not examine
            // them.
            this.Recipient = recipient;
            this.Amount = amount;
            // Optional members keep their Option state, so a property set to null differs from one
            // never set.
            StructuredRemittanceInformationOption = structuredRemittanceInformation;
            PurposeOption = purpose;
            SepaPurposeCodeOption = sepaPurposeCode;
            EndToEndIdOption = endToEndId;
        }

        /// <summary>
        /// Gets or Sets Recipient
        /// </summary>
        [JsonPropertyName("recipient")]
        public StandalonePaymentRecipient Recipient { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public Amount Amount { get; set; }

        /// <summary>
        /// Used to track the state of StructuredRemittanceInformation.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>> StructuredRemittanceInformationOption { get; private set; }

        /// <summary>
        /// The Remittance Information (\&quot;Verwendungszweck\&quot;) of this payment (structured as described by the European Payments Council. Note that at the moment the maximum length is taken for the first array member). If both &#x60;purpose&#x60; and &#x60;structuredRemittanceInformation&#x60; are filled, &#x60;purpose&#x60; is ignored.
        /// </summary>
        /// <value>The Remittance Information (\&quot;Verwendungszweck\&quot;) of this payment (structured as described by the European Payments Council. Note that at the moment the maximum length is taken for the first array member). If both &#x60;purpose&#x60; and &#x60;structuredRemittanceInformation&#x60; are filled, &#x60;purpose&#x60; is ignored.</value>
        [JsonPropertyName("structuredRemittanceInformation")]
        public List<string>? StructuredRemittanceInformation { get { return this.StructuredRemittanceInformationOption; } set { this.StructuredRemittanceInformationOption = new(value); } }

        /// <summary>
        /// Used to track the state of Purpose.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PurposeOption { get; private set; }

        /// <summary>
        /// The Remittance Information (\&quot;Verwendungszweck\&quot;) of this payment. If both &#x60;purpose&#x60; and &#x60;structuredRemittanceInformation&#x60; are filled, &#x60;purpose&#x60; is ignored.
        /// </summary>
        /// <value>The Remittance Information (\&quot;Verwendungszweck\&quot;) of this payment. If both &#x60;purpose&#x60; and &#x60;structuredRemittanceInformation&#x60; are filled, &#x60;purpose&#x60; is ignored.</value>
        [JsonPropertyName("purpose")]
        public string? Purpose { get { return this.PurposeOption; } set { this.PurposeOption = new(value); } }

        /// <summary>
        /// Used to track the state of SepaPurposeCode.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SepaPurposeCodeOption { get; private set; }

        /// <summary>
        /// The payment purpose code (also known as SEPA purpose code).
        /// </summary>
        /// <value>The payment purpose code (also known as SEPA purpose code).</value>
        [JsonPropertyName("sepaPurposeCode")]
        public string? SepaPurposeCode { get { return this.SepaPurposeCodeOption; } set { this.SepaPurposeCodeOption = new(value); } }

        /// <summary>
        /// Used to track the state of EndToEndId.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> EndToEndIdOption { get; private set; }

        /// <summary>
        /// An end-to-end identifier for this payment.
        /// </summary>
        /// <value>An end-to-end identifier for this payment.</value>
        [JsonPropertyName("endToEndId")]
        public string? EndToEndId { get { return this.EndToEndIdOption; } set { this.EndToEndIdOption = new(value); } }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The remittance list is appended by reference, so its type name is printed rather
            // than its entries.
            StringBuilder sb = new StringBuilder();
            sb.Append("class StandalonePaymentOrder {\n");
            sb.Append("  Recipient: ").Append(Recipient).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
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
            // Purpose (string) maxLength
            if (this.Purpose != null && this.Purpose.Length > 2000)
            {
                // The limit is inclusive: 2000 characters pass and 2001 fail, despite the wording
                // of the message.
                yield return new ValidationResult("Invalid value for Purpose, length must be less than 2000.", new [] { "Purpose" });
            }

            // Purpose (string) minLength
            if (this.Purpose != null && this.Purpose.Length < 1)
            {
                // Only an empty Purpose fails, so the smallest accepted value is one character.
                yield return new ValidationResult("Invalid value for Purpose, length must be greater than 1.", new [] { "Purpose" });
            }

            // SepaPurposeCode (string) pattern
            if (this.SepaPurposeCodeOption.Value != null)
            {
                // Anchored at both ends, this accepts exactly four ASCII letters or digits, so
                // "ab12" passes and "ab1" or "ab12 " fails.
                Regex regexLineEmbeddedDateTimeLong = new Regex(@"^[a-zA-Z0-9]{4}$", RegexOptions.CultureInvariant);
                if (this.SepaPurposeCodeOption.Value != null)
                {
                    // The pattern is applied to the raw value, so surrounding whitespace makes the
                    // code invalid.
                    if (false == regexLineEmbeddedDateTimeLong.Match(this.SepaPurposeCodeOption.Value).Success)
                    {
                        yield return new ValidationResult("Invalid value for SepaPurposeCode, must match a pattern of " + regexLineEmbeddedDateTimeLong, new [] { "SepaPurposeCode" });
                    }
                }
            }

            // EndToEndId (string) maxLength
            if (this.EndToEndId != null && this.EndToEndId.Length > 35)
            {
                // EndToEndId may be 1 to 35 characters inclusive, so 35 passes and 36 fails.
                yield return new ValidationResult("Invalid value for EndToEndId, length must be less than 35.", new [] { "EndToEndId" });
            }

            // EndToEndId (string) minLength
            if (this.EndToEndId != null && this.EndToEndId.Length < 1)
            {
                yield return new ValidationResult("Invalid value for EndToEndId, length must be greater than 1.", new [] { "EndToEndId" });
            }

            // StructuredRemittanceInformation has no rules in this method, so its entries are
            // never length-checked here.
            yield break;
        }
    }
}
