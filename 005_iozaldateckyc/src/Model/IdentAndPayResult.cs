using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model {
    /// <summary>
    /// IdentAndPayResult
    /// </summary>
    public class IdentAndPayResult : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IdentAndPayResult" /> class.
        /// </summary>
        /// <param name="paymentWebFormId">The zaldaTec internal UUID of the payment webform that was created for the payment part of the current KYC job.</param>
        /// <param name="paymentWebFormUrl">The URL (incl. protocol) of the payment webform that was created for the payment part of the current KYC job.</param>
        /// <param name="result">The result of the KYC Identification.</param>
        /// <param name="errorMessage">In case the job ended up in the state &#x60;ERROR&#x60;, this property will contain a message with details on why the error occurred.</param>
        /// <param name="errorCode">In case the job ended up in the state &#x60;ERROR&#x60;, this property contains a more detailed error code where applicable.</param>
        [JsonConstructor]
        public IdentAndPayResult(StateEnum state, Option<Guid?> paymentWebFormId = default(Option<Guid?>), Option<string> paymentWebFormUrl = default(Option<string>), Option<IdentAndPayResultModel> result = default(Option<IdentAndPayResultModel>), Option<string> errorMessage = default(Option<string>), Option<ErrorCodeEnum?> errorCode = default(Option<ErrorCodeEnum?>))
        {
            // Only State is required. Every other value stays unset unless passed, and an unset
            // value reads the same as null through its plain property.
            State = state;
            PaymentWebFormIdOption = paymentWebFormId;
            PaymentWebFormUrlOption = paymentWebFormUrl;
            ResultOption = result;
            ErrorMessageOption = errorMessage;
            ErrorCodeOption = errorCode;
        }
        
        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonPropertyName("state")]
        public StateEnum State { get; set; }
        
        /// <summary>
        /// In case the job ended up in the state &#x60;ERROR&#x60;, this property contains a more detailed error code where applicable.
        /// </summary>
        /// <value>In case the job ended up in the state &#x60;ERROR&#x60;, this property contains a more detailed error code where applicable.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ErrorCodeEnum?> ErrorCodeOption { get; private set; }

        /// <summary>
        /// In case the job ended up in the state &#x60;ERROR&#x60;, this property contains a more detailed error code where applicable.
        /// </summary>
        /// <value>In case the job ended up in the state &#x60;ERROR&#x60;, this property contains a more detailed error code where applicable.</value>
        [JsonPropertyName("errorCode")]
        public ErrorCodeEnum? ErrorCode { get { return this.ErrorCodeOption; } set { this.ErrorCodeOption = new Option<ErrorCodeEnum?>(value); } }

        /// <summary>
        /// The zaldaTec internal UUID of the payment webform that was created for the payment part of the current KYC job.
        /// </summary>
        /// <value>The zaldaTec internal UUID of the payment webform that was created for the payment part of the current KYC job.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Guid?> PaymentWebFormIdOption { get; private set; }

        /// <summary>
        /// The zaldaTec internal UUID of the payment webform that was created for the payment part of the current KYC job.
        /// </summary>
        /// <value>The zaldaTec internal UUID of the payment webform that was created for the payment part of the current KYC job.</value>
        [JsonPropertyName("paymentWebFormId")]
        public Guid? PaymentWebFormId { get { return this.PaymentWebFormIdOption; } set { this.PaymentWebFormIdOption = new Option<Guid?>(value); } }

        /// <summary>
        /// The URL (incl. protocol) of the payment webform that was created for the payment part of the current KYC job.
        /// </summary>
        /// <value>The URL (incl. protocol) of the payment webform that was created for the payment part of the current KYC job.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PaymentWebFormUrlOption { get; private set; }

        /// <summary>
        /// The URL (incl. protocol) of the payment webform that was created for the payment part of the current KYC job.
        /// </summary>
        /// <value>The URL (incl. protocol) of the payment webform that was created for the payment part of the current KYC job.</value>
        [JsonPropertyName("paymentWebFormUrl")]
        public string PaymentWebFormUrl { get { return this.PaymentWebFormUrlOption; } set { this.PaymentWebFormUrlOption = new Option<string>(value); } }

        /// <summary>
        /// The result of the KYC Identification.
        /// </summary>
        /// <value>The result of the KYC Identification.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<IdentAndPayResultModel> ResultOption { get; private set; }

        /// <summary>
        /// The result of the KYC Identification.
        /// </summary>
        /// <value>The result of the KYC Identification.</value>
        [JsonPropertyName("result")]
        public IdentAndPayResultModel Result { get { return this.ResultOption; } set { this.ResultOption = new Option<IdentAndPayResultModel>(value); } }

        /// <summary>
        /// In case the job ended up in the state &#x60;ERROR&#x60;, this property will contain a message with details on why the error occurred.
        /// </summary>
        /// <value>In case the job ended up in the state &#x60;ERROR&#x60;, this property will contain a message with details on why the error occurred.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ErrorMessageOption { get; private set; }

        /// <summary>
        /// In case the job ended up in the state &#x60;ERROR&#x60;, this property will contain a message with details on why the error occurred.
        /// </summary>
        /// <value>In case the job ended up in the state &#x60;ERROR&#x60;, this property will contain a message with details on why the error occurred.</value>
        [JsonPropertyName("errorMessage")]
        public string ErrorMessage { get { return this.ErrorMessageOption; } set { this.ErrorMessageOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The plain properties print nothing for unset values, so the text shows no difference
            // between unset and null. Result is appended through its own ToString.
            StringBuilder sb = new StringBuilder();
            sb.Append("class IdentAndPayResult {\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  PaymentWebFormId: ").Append(PaymentWebFormId).Append("\n");
            sb.Append("  PaymentWebFormUrl: ").Append(PaymentWebFormUrl).Append("\n");
            sb.Append("  Result: ").Append(Result).Append("\n");
            sb.Append("  ErrorMessage: ").Append(ErrorMessage).Append("\n");
            sb.Append("  ErrorCode: ").Append(ErrorCode).Append("\n");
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
            // PaymentWebFormUrl (string) pattern
            Regex regexPaymentWebFormUrl = new Regex(@"https?:\/\/(www\.)?[-a-zA-Z0-9@:%._\+~#=]{1,256}\.[a-zA-Z0-9()]{1,6}\b([-a-zA-Z0-9()@:%_\+.~#?&//=]*)", RegexOptions.CultureInvariant);
            // This goes through the Option directly instead of the plain property, with the same
            // result: unset or null URLs pass. The regex is unanchored, so a URL-like part
            // anywhere in the string is enough.
            if (PaymentWebFormUrlOption.Value != null && !regexPaymentWebFormUrl.Match(PaymentWebFormUrlOption.Value).Success)
            {
                // Only the payment URL is checked here. State, the error fields and the nested
                // Result go through no checks in this method.
                yield return new ValidationResult("Invalid value for PaymentWebFormUrl, must match a pattern of " + regexPaymentWebFormUrl, new [] { "PaymentWebFormUrl" });
            }
        }
    }
}
