using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{ 
    /// <summary>
    /// Parameters for submitting a payment; the optional members keep Options so an unset member
    /// can be left out of the JSON while a set one is written.
    /// </summary>
    public class SubmitPaymentParams : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SubmitPaymentParams" /> class.
        /// </summary>
        [JsonConstructor]
        public SubmitPaymentParams(long paymentId, BankingInterface bankingInterface, Option<List<LoginCredential>?> loginCredentials = default, Option<string?> redirectUrl = default, Option<MultiStepAuthenticationCallback?> multiStepAuthentication = default)
        {
            PaymentId = paymentId;
            BankingInterface = bankingInterface;
            // Options are stored as passed, keeping whether each optional member was supplied.
            LoginCredentialsOption = loginCredentials;
            RedirectUrlOption = redirectUrl;
            MultiStepAuthenticationOption = multiStepAuthentication;
        }

        /// <summary>
        /// Gets or Sets BankingInterface
        /// </summary>
        [JsonPropertyName("bankingInterface")]
        public BankingInterface BankingInterface { get; set; }

        /// <summary>
        /// Gets or Sets PaymentId
        /// </summary>
        [JsonPropertyName("paymentId")]
        public long PaymentId { get; set; }

        /// <summary>
        /// Used to track the state of LoginCredentials
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<LoginCredential>?> LoginCredentialsOption { get; private set; }

        /// <summary>
        /// Credentials of a single user; used to verify the identity of this user
        /// </summary>
        /// <value>Credentials of a single user; used to verify the identity of this user</value>
        [JsonPropertyName("loginCredentials")]
        public List<LoginCredential>? LoginCredentials { get { return this.LoginCredentialsOption; } set { this.LoginCredentialsOption = new Option<List<LoginCredential>?>(value); } }

        /// <summary>
        /// Used to track the state of RedirectUrl
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> RedirectUrlOption { get; private set; }

        /// <summary>
        /// Get or Sets RedirectUrl
        /// </summary>
        [JsonPropertyName("redirectUrl")]
        public string? RedirectUrl { get { return this.RedirectUrlOption; } set { this.RedirectUrlOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of MultiStepAuthentication
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<MultiStepAuthenticationCallback?> MultiStepAuthenticationOption { get; private set; }

        /// <summary>
        /// Get or Sets MultiStepAuthentication
        /// </summary>
        [JsonPropertyName("multiStepAuthentication")]
        public MultiStepAuthenticationCallback? MultiStepAuthentication { get { return this.MultiStepAuthenticationOption; } set { this.MultiStepAuthenticationOption = new Option<MultiStepAuthenticationCallback?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SubmitPaymentParams {\n");
            sb.Append("  PaymentId: ").Append(PaymentId).Append("\n");
            sb.Append("  BankingInterface: ").Append(BankingInterface).Append("\n");
            sb.Append("  LoginCredentials: ").Append(LoginCredentials).Append("\n");
            sb.Append("  RedirectUrl: ").Append(RedirectUrl).Append("\n");
            sb.Append("  MultiStepAuthentication: ").Append(MultiStepAuthentication).Append("\n");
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
            // The message says less than 2048, but exactly 2048 characters passes; only longer
            // values fail.
            if (this.RedirectUrl != null && this.RedirectUrl.Length > 2048)
            {
                yield return new ValidationResult("Invalid value for RedirectUrl, length must be less than 2048.", new [] { "RedirectUrl" });
            }

            // Only the empty string fails here, so a one-character URL passes despite the message.
            if (this.RedirectUrl != null && this.RedirectUrl.Length < 1)
            {
                yield return new ValidationResult("Invalid value for RedirectUrl, length must be greater than 1.", new [] { "RedirectUrl" });
            }
        }
    }
}
