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
    /// StandalonePaymentDetails
    /// </summary>
    public class StandalonePaymentDetails : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StandalonePaymentDetails" /> class.
        /// </summary>
        /// <param name="orders">Detailed specifications of the payments to be created for this consent.</param>
        /// <param name="executionDate">The date that the bank should process this payment (default: immediately).</param>
        /// <param name="batchBookingPreferred">Whether the bank should attempt to summarize batch transaction as a single bank transaction. If not set, bank defaults are used.</param>
        /// <param name="batchBookingId">This option is only relevant if batchBookingPreferred=true. If set, the payments that are part of this consent will be grouped with other payments within the same account, based on this id.</param>
        /// <param name="instantPayment">Initiate payment as SCT Inst SEPA transaction. Only available for domestic EUR payments. (default to false)</param>
        /// <param name="profileId">An optional parameter to identify the profile that you want to link to your consent. This can be useful if you have multiple frontends configured, but you would like to link the consent to a frontend with a different frontend mode; if no profileId is provided, you will automatically be redirected to the frontend’s profile that was configured as ‘default’. Please note that if the given profileId does not belong to your account, the request will fail.</param>
        /// <param name="redirectUrl">The webform will automatically redirect to this URL once the user is finished with either step 1 (bank selection) or step 2 (credential input) of the consent creation workflow. If this parameter is not provided, the user will only have the option to close browser at the end of the consent creation workflow.  Please note that any malicious urls (having protocols not starting with http or https or having /n or /t) will be encoded properly to avoid XSS attacks.</param>
        /// <param name="callbacks">callbacks</param>
        /// <param name="sender">sender</param>
        /// <param name="allowTestBank">Allow selection of zaldaTec Test Bank Connector (default to false)</param>
        [JsonConstructor]
        public StandalonePaymentDetails(List<StandalonePaymentOrder> orders, Option<DateOnly?> executionDate = default, Option<bool?> batchBookingPreferred = default, Option<string> batchBookingId = default, Option<bool?> instantPayment = default, Option<string> profileId = default, Option<string> redirectUrl = default, Option<Callbacks> callbacks = default, Option<Sender> sender = default, Option<bool?> allowTestBank = default)
        {
            // Orders is assigned directly and is never checked for null here; only the converter's
            // Read and WriteProperties reject a null list.
            Orders = orders;
            // Each optional argument keeps its Option wrapper, so an argument left at default
            // stays unset and is omitted on write, while an explicit null is still written as JSON
            // null.
            ExecutionDateOption = executionDate;
            BatchBookingPreferredOption = batchBookingPreferred;
            BatchBookingIdOption = batchBookingId;
            InstantPaymentOption = instantPayment;
            ProfileIdOption = profileId;
            RedirectUrlOption = redirectUrl;
            CallbacksOption = callbacks;
            SenderOption = sender;
            AllowTestBankOption = allowTestBank;
        }

        /// <summary>
        /// Detailed specifications of the payments to be created for this consent.
        /// </summary>
        /// <value>Detailed specifications of the payments to be created for this consent.</value>
        [JsonPropertyName("orders")]
        public List<StandalonePaymentOrder> Orders { get; set; }

        /// <summary>
        /// Used to track the state of ExecutionDate.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> ExecutionDateOption { get; private set; }

        /// <summary>
        /// The date that the bank should process this payment (default: immediately)
        /// </summary>
        /// <value>The date that the bank should process this payment (default: immediately)</value>
        [JsonPropertyName("executionDate")]
        public DateOnly? ExecutionDate { get { return this.ExecutionDateOption; } set { this.ExecutionDateOption = new(value); } }

        /// <summary>
        /// Used to track the state of BatchBookingPreferred.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> BatchBookingPreferredOption { get; private set; }

        /// <summary>
        /// Whether the bank should attempt to summarize batch transaction as a single bank transaction. If not set, bank defaults are used.
        /// </summary>
        /// <value>Whether the bank should attempt to summarize batch transaction as a single bank transaction. If not set, bank defaults are used.</value>
        [JsonPropertyName("batchBookingPreferred")]
        public bool? BatchBookingPreferred { get { return this.BatchBookingPreferredOption; } set { this.BatchBookingPreferredOption = new(value); } }

        /// <summary>
        /// Used to track the state of BatchBookingId.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BatchBookingIdOption { get; private set; }

        /// <summary>
        /// This option is only relevant if batchBookingPreferred&#x3D;true. If set, the payments that are part of this consent will be grouped with other payments within the same account, based on this id.
        /// </summary>
        /// <value>This option is only relevant if batchBookingPreferred&#x3D;true. If set, the payments that are part of this consent will be grouped with other payments within the same account, based on this id.</value>
        [JsonPropertyName("batchBookingId")]
        public string? BatchBookingId { get { return this.BatchBookingIdOption; } set { this.BatchBookingIdOption = new(value); } }

        /// <summary>
        /// Used to track the state of InstantPayment.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> InstantPaymentOption { get; private set; }

        /// <summary>
        /// Initiate payment as SCT Inst SEPA transaction. Only available for domestic EUR payments.
        /// </summary>
        /// <value>Initiate payment as SCT Inst SEPA transaction. Only available for domestic EUR payments.</value>
        [JsonPropertyName("instantPayment")]
        public bool? InstantPayment { get { return this.InstantPaymentOption; } set { this.InstantPaymentOption = new(value); } }

        /// <summary>
        /// Used to track the state of ProfileId.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ProfileIdOption { get; private set; }

        /// <summary>
        /// An optional parameter to identify the profile that you want to link to your consent. This can be useful if you have multiple frontends configured, but you would like to link the consent to a frontend with a different frontend mode; if no profileId is provided, you will automatically be redirected to the frontend’s profile that was configured as ‘default’. Please note that if the given profileId does not belong to your account, the request will fail.
        /// </summary>
        /// <value>An optional parameter to identify the profile that you want to link to your consent. This can be useful if you have multiple frontends configured, but you would like to link the consent to a frontend with a different frontend mode; if no profileId is provided, you will automatically be redirected to the frontend’s profile that was configured as ‘default’. Please note that if the given profileId does not belong to your account, the request will fail.</value>
        [JsonPropertyName("profileId")]
        public string? ProfileId { get { return this.ProfileIdOption; } set { this.ProfileIdOption = new(value); } }

        /// <summary>
        /// Used to track the state of RedirectUrl.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> RedirectUrlOption { get; private set; }

        /// <summary>
        /// The webform will automatically redirect to this URL once the user is finished with either step 1 (bank selection) or step 2 (credential input) of the consent creation workflow. If this parameter is not provided, the user will only have the option to close browser at the end of the consent creation workflow.  Please note that any malicious urls (having protocols not starting with http or https or having /n or /t) will be encoded properly to avoid XSS attacks.
        /// </summary>
        /// <value>The webform will automatically redirect to this URL once the user is finished with either step 1 (bank selection) or step 2 (credential input) of the consent creation workflow. If this parameter is not provided, the user will only have the option to close browser at the end of the consent creation workflow.  Please note that any malicious urls (having protocols not starting with http or https or having /n or /t) will be encoded properly to avoid XSS attacks.</value>
        [JsonPropertyName("redirectUrl")]
        public string? RedirectUrl { get { return this.RedirectUrlOption; } set { this.RedirectUrlOption = new(value); } }

        /// <summary>
        /// Used to track the state of Callbacks.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Callbacks> CallbacksOption { get; private set; }

        /// <summary>
        /// Gets or Sets Callbacks
        /// </summary>
        [JsonPropertyName("callbacks")]
        public Callbacks? Callbacks { get { return this.CallbacksOption; } set { this.CallbacksOption = new(value); } }

        /// <summary>
        /// Used to track the state of Sender.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Sender> SenderOption { get; private set; }

        /// <summary>
        /// Gets or Sets Sender
        /// </summary>
        [JsonPropertyName("sender")]
        public Sender? Sender { get { return this.SenderOption; } set { this.SenderOption = new(value); } }

        /// <summary>
        /// Used to track the state of AllowTestBank.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> AllowTestBankOption { get; private set; }

        /// <summary>
        /// Allow selection of zaldaTec Test Bank Connector
        /// </summary>
        /// <value>Allow selection of zaldaTec Test Bank Connector</value>
        [JsonPropertyName("allowTestBank")]
        public bool? AllowTestBank { get { return this.AllowTestBankOption; } set { this.AllowTestBankOption = new(value); } }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Values are appended through their own ToString, so Orders prints as the list type
            // name rather than the orders inside it.
            StringBuilder sb = new StringBuilder();
            sb.Append("class StandalonePaymentDetails {\n");
            sb.Append("  Orders: ").Append(Orders).Append("\n");
            sb.Append("  ExecutionDate: ").Append(ExecutionDate).Append("\n");
            sb.Append("  BatchBookingPreferred: ").Append(BatchBookingPreferred).Append("\n");
            sb.Append("  BatchBookingId: ").Append(BatchBookingId).Append("\n");
            sb.Append("  InstantPayment: ").Append(InstantPayment).Append("\n");
            sb.Append("  ProfileId: ").Append(ProfileId).Append("\n");
            sb.Append("  RedirectUrl: ").Append(RedirectUrl).Append("\n");
            sb.Append("  Callbacks: ").Append(Callbacks).Append("\n");
            sb.Append("  Sender: ").Append(Sender).Append("\n");
            sb.Append("  AllowTestBank: ").Append(AllowTestBank).Append("\n");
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
            // BatchBookingId (string) maxLength
            if (this.BatchBookingId != null && this.BatchBookingId.Length > 35)
            {
                // The check rejects lengths above 35, so 35 characters still pass even though the
                // message says "less than".
                yield return new ValidationResult("Invalid value for BatchBookingId, length must be less than 35.", new [] { "BatchBookingId" });
            }

            // BatchBookingId (string) minLength
            if (this.BatchBookingId != null && this.BatchBookingId.Length < 0)
            {
                // A string length is never negative, so this branch never yields a result and an
                // empty BatchBookingId passes.
                yield return new ValidationResult("Invalid value for BatchBookingId, length must be greater than 0.", new [] { "BatchBookingId" });
            }

            // ProfileId (string) maxLength
            if (this.ProfileId != null && this.ProfileId.Length > 36)
            {
                // Together with the following minLength check, this accepts exactly 36 characters,
                // for example 8-4-4-4-12 hex groups joined by hyphens.
                yield return new ValidationResult("Invalid value for ProfileId, length must be less than 36.", new [] { "ProfileId" });
            }

            // ProfileId (string) minLength
            if (this.ProfileId != null && this.ProfileId.Length < 36)
            {
                // Any ProfileId shorter than 36 characters fails, so a shortened identifier is
                // rejected even though the message says "greater than".
                yield return new ValidationResult("Invalid value for ProfileId, length must be greater than 36.", new [] { "ProfileId" });
            }

            // RedirectUrl (string) maxLength
            if (this.RedirectUrl != null && this.RedirectUrl.Length > 2048)
            {
                // The limit is inclusive, so a RedirectUrl of exactly 2048 characters is accepted.
                yield return new ValidationResult("Invalid value for RedirectUrl, length must be less than 2048.", new [] { "RedirectUrl" });
            }

            // RedirectUrl (string) minLength
            if (this.RedirectUrl != null && this.RedirectUrl.Length < 1)
            {
                // Only the empty string fails here, so a one-character value passes this check and
                // is left to the pattern check below.
                yield return new ValidationResult("Invalid value for RedirectUrl, length must be greater than 1.", new [] { "RedirectUrl" });
            }

            // RedirectUrl (string) pattern
            if (this.RedirectUrlOption.Value != null)
            {
                // The pattern has no anchors, so Match succeeds if an https URL appears anywhere
                // in the string, including after leading text; a plain http URL never matches
                // because the scheme is fixed.
                Regex regexLineEmbeddedDateTimeLong = new Regex(@"https://(www\.)?[-a-zA-Z0-9@:%._+~#=]{1,256}\.[a-zA-Z0-9()]{1,63}\b([-a-zA-Z0-9()@:%_+.~#?&/=]*)", RegexOptions.CultureInvariant);
                // The nested condition repeats the outer one and is always true when reached.
                if (this.RedirectUrlOption.Value != null)
                {
                    if (false == regexLineEmbeddedDateTimeLong.Match(this.RedirectUrlOption.Value).Success)
                    {
                        // Concatenating the Regex object inserts its pattern text into the message
                        // through ToString.
                        yield return new ValidationResult("Invalid value for RedirectUrl, must match a pattern of " + regexLineEmbeddedDateTimeLong, new [] { "RedirectUrl" });
                    }
                }
            }
            // Each rule yields on its own, so one value can produce several results, such as a
            // RedirectUrl that is both too long and off-pattern.
            yield break;
        }
    }
}
