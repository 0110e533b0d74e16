using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// DirectDebitOrder
    /// </summary>
    public class DirectDebitOrder : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DirectDebitOrder" /> class.
        /// </summary>
        /// <param name="payer">payer (required).</param>
        /// <param name="amount">amount (required).</param>
        /// <param name="mandateId">The ID of the SEPA mandate. (required).</param>
        /// <param name="mandateDate">The date of the SEPA mandate. (required).</param>
        /// <param name="creditorId">SEPA-Creditor identifier (required).</param>
        /// <param name="purpose">Transfer purpose.</param>
        /// <param name="sepaPurposeCode">SEPA purpose code: if no transfer purpose is entered, the SEPA purpose code can be used for a free transfer purpose text.</param>
        /// <param name="endToEndId">The end-to-end-Id of the payment..</param>
        [JsonConstructor]
        public DirectDebitOrder(PaymentPayer payer, Amount amount, string mandateId, DateOnly mandateDate, string creditorId, Option<string> purpose = default, Option<string> sepaPurposeCode = default, Option<string> endToEndId = default)
        {
            // Omitted optional arguments default to an unset Option. Unset options are left out of
            // the JSON entirely when written, while set ones are written even if null.
            Payer = payer;
            Amount = amount;
            MandateId = mandateId;
            MandateDate = mandateDate;
            CreditorId = creditorId;
            // The Option is stored as given, which keeps the difference between "never set" and
            // "set to null".
            PurposeOption = purpose;
            SepaPurposeCodeOption = sepaPurposeCode;
            EndToEndIdOption = endToEndId;
        }
        
        /// <summary>
        /// Gets or Sets Payer
        /// </summary>
        [JsonPropertyName("payer")]
        public PaymentPayer Payer { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public Amount Amount { get; set; }

        /// <summary>
        /// The ID of the SEPA mandate.
        /// </summary>
        /// <value>The ID of the SEPA mandate.</value>
        [JsonPropertyName("mandateId")]
        public string MandateId { get; set; }

        /// <summary>
        /// The date of the SEPA mandate.
        /// </summary>
        /// <value>The date of the SEPA mandate.</value>
        [JsonPropertyName("mandateDate")]
        public DateOnly MandateDate { get; set; }

        /// <summary>
        /// SEPA-Creditor identifier
        /// </summary>
        /// <value>SEPA-Creditor identifier</value>
        [JsonPropertyName("creditorId")]
        public string CreditorId { get; set; }

        /// <summary>
        /// Transfer purpose
        /// </summary>
        /// <value>Transfer purpose</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PurposeOption { get; private set; }

        /// <summary>
        /// Transfer purpose
        /// </summary>
        /// <value>Transfer purpose</value>
        [JsonPropertyName("purpose")]
        public string Purpose { get { return this.PurposeOption; } set { this.PurposeOption = new(value); } }

        /// <summary>
        /// SEPA purpose code: if no transfer purpose is entered, the SEPA purpose code can be used for a free transfer purpose text
        /// </summary>
        /// <value>SEPA purpose code: if no transfer purpose is entered, the SEPA purpose code can be used for a free transfer purpose text</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SepaPurposeCodeOption { get; private set; }

        /// <summary>
        /// SEPA purpose code: if no transfer purpose is entered, the SEPA purpose code can be used for a free transfer purpose text
        /// </summary>
        /// <value>SEPA purpose code: if no transfer purpose is entered, the SEPA purpose code can be used for a free transfer purpose text</value>
        [JsonPropertyName("sepaPurposeCode")]
        public string SepaPurposeCode { get { return this.SepaPurposeCodeOption; } set { this.SepaPurposeCodeOption = new(value); } }

        /// <summary>
        /// The end-to-end-Id of the payment.
        /// </summary>
        /// <value>The end-to-end-Id of the payment.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> EndToEndIdOption { get; private set; }

        /// <summary>
        /// The end-to-end-Id of the payment.
        /// </summary>
        /// <value>The end-to-end-Id of the payment.</value>
        [JsonPropertyName("endToEndId")]
        public string EndToEndId { get { return this.EndToEndIdOption; } set { this.EndToEndIdOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class DirectDebitOrder {\n");
            sb.Append("  Payer: ").Append(Payer).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  MandateId: ").Append(MandateId).Append("\n");
            // This uses the current culture's default date format. The wire format is set
            // separately by the converter's MandateDateFormat.
            sb.Append("  MandateDate: ").Append(MandateDate).Append("\n");
            sb.Append("  CreditorId: ").Append(CreditorId).Append("\n");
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
            // MandateId (string) maxLength
            if (MandateId != null && MandateId.Length > 270)
            {
                // Mandate ids of up to 270 characters pass this check. A 271-character id is
                // reported.
                yield return new ValidationResult("Invalid value for MandateId, length must be less than 270.", [ "MandateId" ]);
            }

            // MandateId (string) minLength
            if (MandateId != null && MandateId.Length < 0)
            {
                yield return new ValidationResult("Invalid value for MandateId, length must be greater than 0.", [ "MandateId" ]);
            }

            // CreditorId (string) maxLength
            if (CreditorId != null && CreditorId.Length > 35)
            {
                // Creditor ids of up to 35 characters pass this check, and 36 or more are
                // reported. Null is skipped here because the converter already requires the value.
                yield return new ValidationResult("Invalid value for CreditorId, length must be less than 35.", [ "CreditorId" ]);
            }

            // CreditorId (string) minLength
            if (CreditorId != null && CreditorId.Length < 0)
            {
                yield return new ValidationResult("Invalid value for CreditorId, length must be greater than 0.", [ "CreditorId" ]);
            }

            // Purpose (string) maxLength
            if (Purpose != null && Purpose.Length > 2000)
            {
                // Purpose must be 1 to 2000 characters when present. An empty string is reported
                // by the next check, and null is allowed as "no purpose".
                yield return new ValidationResult("Invalid value for Purpose, length must be less than 2000.", [ "Purpose" ]);
            }

            // Purpose (string) minLength
            if (Purpose != null && Purpose.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Purpose, length must be greater than 1.", [ "Purpose" ]);
            }

            // SepaPurposeCode (string) pattern
            Regex regexSepaPurposeCode = new Regex(@"^[a-zA-Z0-9]{4}$", RegexOptions.CultureInvariant);
            if (SepaPurposeCode != null && SepaPurposeCode != null && !regexSepaPurposeCode.Match(SepaPurposeCode).Success)
            {
                yield return new ValidationResult("Invalid value for SepaPurposeCode, must match a pattern of " + regexSepaPurposeCode, [ "SepaPurposeCode" ]);
            }

            // EndToEndId (string) maxLength
            if (EndToEndId != null && EndToEndId.Length > 35)
            {
                // End-to-end ids must be 1 to 35 characters when present. Null means none given.
                yield return new ValidationResult("Invalid value for EndToEndId, length must be less than 35.", [ "EndToEndId" ]);
            }

            // EndToEndId (string) minLength
            if (EndToEndId != null && EndToEndId.Length < 1)
            {
                yield return new ValidationResult("Invalid value for EndToEndId, length must be greater than 1.", [ "EndToEndId" ]);
            }
        }
    }
}
