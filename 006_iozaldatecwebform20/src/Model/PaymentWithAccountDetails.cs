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
    /// PaymentWithAccountDetails
    /// </summary>
    public class PaymentWithAccountDetails : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentWithAccountDetails" /> class.
        /// </summary>
        [JsonConstructor]
        public PaymentWithAccountDetails(
            System.Collections.Generic.List<PaymentWithAccountOrder> orders,
            PaymentWithAccountSender sender,
            Option<DateOnly?> executionDate = default,
            Option<bool?> batchBookingPreferred = default,
            Option<string> batchBookingId = default,
            Option<string> profileId = default,
            Option<string> redirectUrl = default,
            Option<Callbacks> callbacks = default,
            Option<bool?> instantPayment = default)
        {
            // Orders and sender are stored as given; null is only rejected when serializing or
            // when the converter reads.
            Orders = orders;
            Sender = sender;
            // Each optional value is kept as an option, so an unset field can be told apart from
            // one set to null.
            ExecutionDateOption = executionDate;
            BatchBookingPreferredOption = batchBookingPreferred;
            BatchBookingIdOption = batchBookingId;
            ProfileIdOption = profileId;
            RedirectUrlOption = redirectUrl;
            CallbacksOption = callbacks;
            InstantPaymentOption = instantPayment;
        }

        /// <summary>
        /// Gets or Sets Orders
        /// </summary>
        [JsonPropertyName("orders")]
        public System.Collections.Generic.List<PaymentWithAccountOrder> Orders { get; set; }

        /// <summary>
        /// Gets or Sets Sender
        /// </summary>
        [JsonPropertyName("sender")]
        public PaymentWithAccountSender Sender { get; set; }

        /// <summary>
        /// Used to track the state of ExecutionDate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> ExecutionDateOption { get; private set; }

        /// <summary>
        /// Execution date as date with pattern: yyyy-MM-dd .
        /// </summary>
        /// <value>Execution date as date with pattern: yyyy-MM-dd </value>
        [JsonPropertyName("executionDate")]
        public DateOnly? ExecutionDate { get { return ExecutionDateOption; }set { ExecutionDateOption = new(value); } }

        /// <summary>
        /// Used to track the state of BatchBookingPreferred
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> BatchBookingPreferredOption { get; private set; }

        /// <summary>
        /// Possibility to specify batch booking preference for SINGLE payments. If true: payment is debited as one amount on the account. false: single booking entries on account statement.
        /// </summary>
        /// <value>Possibility to specify batch booking preference for SINGLE payments. If true: payment is debited as one amount on the account. false: single booking entries on account statement.</value>
        [JsonPropertyName("batchBookingPreferred")]
        public bool? BatchBookingPreferred { get { return BatchBookingPreferredOption; }set { BatchBookingPreferredOption = new(value); } }

        /// <summary>
        /// Used to track the state of BatchBookingId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BatchBookingIdOption { get; private set; }

        /// <summary>
        /// Batch booking identifier for Current debiting
        /// </summary>
        /// <value>Batch booking identifier for Current debiting</value>
        [JsonPropertyName("batchBookingId")]
        public string? BatchBookingId { get { return BatchBookingIdOption; }set { BatchBookingIdOption = new(value); } }

        /// <summary>
        /// Used to track the state of ProfileId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ProfileIdOption { get; private set; }

        /// <summary>
        /// Profile identifier 
        /// </summary>
        /// <value>Profile identifier </value>
        [JsonPropertyName("profileId")]
        public string? ProfileId { get { return ProfileIdOption; }set { ProfileIdOption = new(value); } }

        /// <summary>
        /// Used to track the state of RedirectUrl
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> RedirectUrlOption { get; private set; }

        /// <summary>
        /// The user gets redirected to this URL after the payment flow was finished. Has to be https!   This parameter will be deprecated and no longer supported.  Please use the new parameters &#x60;callbacks.successRedirectUrl&#x60;, &#x60;callbacks.errorRedirectUrl&#x60; and &#x60;callbacks.cancelRedirectUrl&#x60; instead.  If these are provided, the value of &#x60;redirectUrl&#x60; will be ignored.
        /// </summary>
        /// <value>The user gets redirected to this URL after the payment flow was finished. Has to be https!   This parameter will be deprecated and no longer supported.  Please use the new parameters &#x60;callbacks.successRedirectUrl&#x60;, &#x60;callbacks.errorRedirectUrl&#x60; and &#x60;callbacks.cancelRedirectUrl&#x60; instead.  If these are provided, the value of &#x60;redirectUrl&#x60; will be ignored.</value>
        [JsonPropertyName("redirectUrl")]
        public string? RedirectUrl { get { return RedirectUrlOption; }set { RedirectUrlOption = new(value); } }

        /// <summary>
        /// Used to track the state of Callbacks
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Callbacks> CallbacksOption { get; private set; }

        /// <summary>
        /// Object that contains URLs that can be used as targets of redirects after the payment flow has been fully completed in the WebForm (cancelled, error, success).
        /// </summary>
        /// <value>Object that contains URLs that can be used as targets of redirects after the payment flow has been fully completed in the WebForm (cancelled, error, success).</value>
        [JsonPropertyName("callbacks")]
        public Callbacks? Callbacks { get { return CallbacksOption; }set { CallbacksOption = new(value); } }

        /// <summary>
        /// Used to track the state of InstantPayment
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> InstantPaymentOption { get; private set; }

        /// <summary>
        /// If set to true, then the WebForm will automatically select supported instant payment methods - for those bank/authentication method combinations that really are able to submit payments in an instant manner. That is currently:   - bankSimulator / redirectFlow / simulateSuccess - bankSimulator / decoupledFlow / simulateSuccess 
        /// </summary>
        /// <value>If set to true, then the WebForm will automatically select supported instant payment methods - for those bank/authentication method combinations that really are able to submit payments in an instant manner. That is currently:   - bankSimulator / redirectFlow / simulateSuccess - bankSimulator / decoupledFlow / simulateSuccess </value>
        [JsonPropertyName("instantPayment")]
        public bool? InstantPayment { get { return InstantPaymentOption; }set { InstantPaymentOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nested objects and lists are added through their own ToString, so a list shows its
            // type name rather than its items.
            StringBuilder sb = new StringBuilder();
            sb.Append("class PaymentWithAccountDetails {\n");
            sb.Append("  Orders: ").Append(Orders).Append("\n");
            sb.Append("  Sender: ").Append(Sender).Append("\n");
            sb.Append("  ExecutionDate: ").Append(ExecutionDate).Append("\n");
            sb.Append("  BatchBookingPreferred: ").Append(BatchBookingPreferred).Append("\n");
            sb.Append("  BatchBookingId: ").Append(BatchBookingId).Append("\n");
            sb.Append("  ProfileId: ").Append(ProfileId).Append("\n");
            sb.Append("  RedirectUrl: ").Append(RedirectUrl).Append("\n");
            sb.Append("  Callbacks: ").Append(Callbacks).Append("\n");
            sb.Append("  InstantPayment: ").Append(InstantPayment).Append("\n");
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
            // The check is strictly greater than 35, so a 35-character id passes even though the
            // message says less than 35.
            if (BatchBookingId != null && BatchBookingId.Length > 35){
                yield return new ValidationResult("Invalid value for BatchBookingId, length must be less than 35.", new [] { "BatchBookingId" });
            }
            // A string length is never negative, so this check never fires and an empty batch
            // booking id passes.
            if (BatchBookingId != null && BatchBookingId.Length < 0){
                yield return new ValidationResult("Invalid value for BatchBookingId, length must be greater than 0.", new [] { "BatchBookingId" });
            }
            // Together with the check below this allows exactly 36 characters; 35 or 37 characters
            // fail.
            if (ProfileId != null && ProfileId.Length > 36){
                yield return new ValidationResult("Invalid value for ProfileId, length must be less than 36.", new [] { "ProfileId" });
            }
            // This check fires on lengths below 36, so its message saying greater than 36 does not
            // match the test.
            if (ProfileId != null && ProfileId.Length < 36){
                yield return new ValidationResult("Invalid value for ProfileId, length must be greater than 36.", new [] { "ProfileId" });
            }
            // The allowed length runs from 1 to 2048; only an empty string fails the lower bound.
            if (RedirectUrl != null && RedirectUrl.Length > 2048){
                yield return new ValidationResult("Invalid value for RedirectUrl, length must be less than 2048.", new [] { "RedirectUrl" });
            }
            if (RedirectUrl != null && RedirectUrl.Length < 1){
                yield return new ValidationResult("Invalid value for RedirectUrl, length must be greater than 1.", new [] { "RedirectUrl" });
            }

            // RedirectUrl (string) pattern
            Regex regexRedirectUrl = new Regex(@"https://(www\.)?[-a-zA-Z0-9@:%._+~#=]{1,256}\.[a-zA-Z0-9()]{1,63}\b([-a-zA-Z0-9()@:%_+.~#?&/=]*)", RegexOptions.CultureInvariant);
            // Match is not anchored, so an https URL embedded anywhere in the string passes; an
            // http-only URL fails because the pattern starts with https.
            if (this.RedirectUrlOption.Value != null && !regexRedirectUrl.Match(this.RedirectUrlOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for RedirectUrl, must match a pattern of " + regexRedirectUrl, new [] { "RedirectUrl" });
            }

            // The checks are not exclusive, so one field can yield several results.
            yield break;
        }
    }
}
