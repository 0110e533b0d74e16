using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model {
    /// <summary>
    /// IdentAndPayCreateParams
    /// </summary>
    public class IdentAndPayCreateParams : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IdentAndPayCreateParams" /> class.
        /// </summary>
        /// <param name="iban">The customer&#39;s IBAN, i.e. the bank account this job is about. The given account must not be being revoked. It may be in soft revocation, however. </param>
        /// <param name="customerReference">A customer-specific identifier, i.e. you may choose whatever value you deem suitable. This is only used for informational purposes such as log statements. No semantics are attached. </param>
        /// <param name="paymentCounterpart">The payment counterpart that is used for IBAN checks during the KYC process. </param>
        /// <param name="customerUserId">This must uniquely identify a customer within your application; the value you specify here will be included in all API calls that are reporting on those customers. </param>
        /// <param name="webFormProfile">The UUID of a webform profile that is assigned to your client. Via this profile, the appearance and behaviour of the webform can be configured. This has to be a valid, fully formed UUIDv4. </param>
        /// <param name="callbackUrl">If you do not know all of your webform visitors or you cannot keep track of the currently open jobs, you can set this URL. zaldaTec will then call it, once the ident and pay process has been completed. You can then make the relevant zaldaTec.KYC.Results.getXyz calls without the finish() call on the webform. </param>
        [JsonConstructor]
        public IdentAndPayCreateParams(string iban, string customerReference, PaymentCounterpart paymentCounterpart, Option<string> customerUserId = default(Option<string>), Option<string> webFormProfile = default(Option<string>), Option<string> callbackUrl = default(Option<string>))
        {
            // The three required values are stored as given, with no null or length check here;
            // lengths are checked only by Validate and nulls only by the JSON converter when
            // writing.
            Iban = iban;
            CustomerReference = customerReference;
            PaymentCounterpart = paymentCounterpart;
            // Optional values are kept as Option so that "never given" stays distinct from "given
            // as null"; the converter writes a property only when its Option is set.
            CustomerUserIdOption = customerUserId;
            WebFormProfileOption = webFormProfile;
            CallbackUrlOption = callbackUrl;
        }
        
        /// <summary>
        /// The customer&#39;s IBAN, i.e. the bank account this job is about. The given account must not be being revoked. It may be in soft revocation, however. 
        /// </summary>
        /// <value>The customer&#39;s IBAN, i.e. the bank account this job is about. The given account must not be being revoked. It may be in soft revocation, however. </value>
        [JsonPropertyName("iban")]
        public string Iban { get; set; }

        /// <summary>
        /// A customer-specific identifier, i.e. you may choose whatever value you deem suitable. This is only used for informational purposes such as log statements. No semantics are attached. 
        /// </summary>
        /// <value>A customer-specific identifier, i.e. you may choose whatever value you deem suitable. This is only used for informational purposes such as log statements. No semantics are attached. </value>
        [JsonPropertyName("customerReference")]
        public string CustomerReference { get; set; }

        /// <summary>
        /// Gets or Sets PaymentCounterpart
        /// </summary>
        [JsonPropertyName("paymentCounterpart")]
        public PaymentCounterpart PaymentCounterpart { get; set; }

        /// <summary>
        /// This must uniquely identify a customer within your application; the value you specify here will be included in all API calls that are reporting on those customers. 
        /// </summary>
        /// <value>This must uniquely identify a customer within your application; the value you specify here will be included in all API calls that are reporting on those customers. </value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CustomerUserIdOption { get; private set; }

        /// <summary>
        /// This must uniquely identify a customer within your application; the value you specify here will be included in all API calls that are reporting on those customers. 
        /// </summary>
        /// <value>This must uniquely identify a customer within your application; the value you specify here will be included in all API calls that are reporting on those customers. </value>
        [JsonPropertyName("customerUserId")]
        public string CustomerUserId { get { return this.CustomerUserIdOption; } set { this.CustomerUserIdOption = new Option<string>(value); } }

        /// <summary>
        /// The UUID of a webform profile that is assigned to your client. Via this profile, the appearance and behaviour of the webform can be configured. This has to be a valid, fully formed UUIDv4. 
        /// </summary>
        /// <value>The UUID of a webform profile that is assigned to your client. Via this profile, the appearance and behaviour of the webform can be configured. This has to be a valid, fully formed UUIDv4. </value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> WebFormProfileOption { get; private set; }

        /// <summary>
        /// The UUID of a webform profile that is assigned to your client. Via this profile, the appearance and behaviour of the webform can be configured. This has to be a valid, fully formed UUIDv4. 
        /// </summary>
        /// <value>The UUID of a webform profile that is assigned to your client. Via this profile, the appearance and behaviour of the webform can be configured. This has to be a valid, fully formed UUIDv4. </value>
        [JsonPropertyName("webFormProfile")]
        public string WebFormProfile { get { return this.WebFormProfileOption; } set { this.WebFormProfileOption = new Option<string>(value); } }

        /// <summary>
        /// If you do not know all of your webform visitors or you cannot keep track of the currently open jobs, you can set this URL. zaldaTec will then call it, once the ident and pay process has been completed. You can then make the relevant zaldaTec.KYC.Results.getXyz calls without the finish() call on the webform. 
        /// </summary>
        /// <value>If you do not know all of your webform visitors or you cannot keep track of the currently open jobs, you can set this URL. zaldaTec will then call it, once the ident and pay process has been completed. You can then make the relevant zaldaTec.KYC.Results.getXyz calls without the finish() call on the webform. </value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CallbackUrlOption { get; private set; }

        /// <summary>
        /// If you do not know all of your webform visitors or you cannot keep track of the currently open jobs, you can set this URL. zaldaTec will then call it, once the ident and pay process has been completed. You can then make the relevant zaldaTec.KYC.Results.getXyz calls without the finish() call on the webform. 
        /// </summary>
        /// <value>If you do not know all of your webform visitors or you cannot keep track of the currently open jobs, you can set this URL. zaldaTec will then call it, once the ident and pay process has been completed. You can then make the relevant zaldaTec.KYC.Results.getXyz calls without the finish() call on the webform. </value>
        [JsonPropertyName("callbackUrl")]
        public string CallbackUrl { get { return this.CallbackUrlOption; } set { this.CallbackUrlOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Every value is printed as is, including the IBAN and the customer user id, so this
            // text carries account data wherever it is logged.
            StringBuilder sb = new StringBuilder();
            sb.Append("class IdentAndPayCreateParams {\n");
            sb.Append("  Iban: ").Append(Iban).Append("\n");
            sb.Append("  CustomerReference: ").Append(CustomerReference).Append("\n");
            sb.Append("  PaymentCounterpart: ").Append(PaymentCounterpart).Append("\n");
            // These read the plain properties, which unwrap the Option, so an unset optional
            // prints the same as one set to null: an empty value after the label.
            sb.Append("  CustomerUserId: ").Append(CustomerUserId).Append("\n");
            sb.Append("  WebFormProfile: ").Append(WebFormProfile).Append("\n");
            sb.Append("  CallbackUrl: ").Append(CallbackUrl).Append("\n");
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
            // A null value raises no error here; each length rule applies only once a value is
            // present. An IBAN of exactly 64 characters passes, so the limit is inclusive despite
            // the message wording.
            if (this.Iban != null && this.Iban.Length > 64)
            { 
                yield return new ValidationResult("Invalid value for Iban, length must be less than 64.", new [] { "Iban" });
            }

            // Both text fields allow up to 100 characters inclusive; 101 fails.
            if (this.CustomerReference != null && this.CustomerReference.Length > 100)
            { 
                yield return new ValidationResult("Invalid value for CustomerReference, length must be less than 100.", new [] { "CustomerReference" });
            }

            // CustomerUserId reads through its Option, so an unset value is treated the same as
            // null and skipped.
            if (this.CustomerUserId != null && this.CustomerUserId.Length > 100)
            { 
                yield return new ValidationResult("Invalid value for CustomerUserId, length must be less than 100.", new [] { "CustomerUserId" });
            }

            // Together with the next check this requires exactly 36 characters, the length of a
            // hyphenated UUID such as 8-4-4-4-12 hex digits plus four hyphens. The shape and
            // version are not checked, only the length.
            if (this.WebFormProfile != null && this.WebFormProfile.Length > 36)
            { 
                yield return new ValidationResult("Invalid value for WebFormProfile, length must be less than 36.", new [] { "WebFormProfile" });
            }

            // An empty string has length 0 and fails here, while an unset profile is null and
            // passes.
            if (this.WebFormProfile != null && this.WebFormProfile.Length < 36)
            { 
                yield return new ValidationResult("Invalid value for WebFormProfile, length must be greater than 36.", new [] { "WebFormProfile" });
            }
        }
    }
}
