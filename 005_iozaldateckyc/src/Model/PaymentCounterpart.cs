using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using io.zaldatec.common;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// PaymentCounterpart
    /// </summary>
    public partial class PaymentCounterpart : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentCounterpart" /> class.
        /// </summary>
        /// <param name="accountHolderName">accountHolderName</param>
        /// <param name="iban">iban</param>
        /// <param name="amount">amount</param>
        /// <param name="currency">currency</param>
        /// <param name="bic">bic</param>
        /// <param name="purpose">purpose</param>
        [JsonConstructor]
        public PaymentCounterpart(string accountHolderName, string iban, Option<decimal?> amount = default, Option<string?> currency = default, Option<string?> bic = default, Option<string?> purpose = default) : base()
        {
            // Holder name and IBAN are required; amount, currency, BIC and purpose keep whether
            // they were given at all.
            AccountHolderName = accountHolderName;
            Iban = iban;
            AmountOption = amount;
            CurrencyOption = currency;
            BicOption = bic;
            PurposeOption = purpose;
        }

        /// <summary>
        /// Gets or Sets AccountHolderName
        /// </summary>
        [JsonPropertyName("accountHolderName")]
        public string AccountHolderName { get; set; }

        /// <summary>
        /// Gets or Sets Iban
        /// </summary>
        [JsonPropertyName("iban")]
        public string Iban { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> AmountOption { get; private set; }
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public decimal? Amount { get { return this.AmountOption; } set { this.AmountOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CurrencyOption { get; private set; }
        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [JsonPropertyName("currency")]
        public string? Currency { get { return this.CurrencyOption; } set { this.CurrencyOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets Bic
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> BicOption { get; private set; }
        /// <summary>
        /// Gets or Sets Bic
        /// </summary>
        [JsonPropertyName("bic")]
        public string? Bic { get { return this.BicOption; } set { this.BicOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets Purpose
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> PurposeOption { get; private set; }
        /// <summary>
        /// Gets or Sets Purpose
        /// </summary>
        [JsonPropertyName("purpose")]
        public string? Purpose { get { return this.PurposeOption; } set { this.PurposeOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PaymentCounterpart {\n");
            sb.Append("  AccountHolderName: ").Append(AccountHolderName).Append("\n");
            sb.Append("  Iban: ").Append(Iban).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  Currency: ").Append(Currency).Append("\n");
            sb.Append("  Bic: ").Append(Bic).Append("\n");
            sb.Append("  Purpose: ").Append(Purpose).Append("\n");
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
            // AccountHolderName (string) maxLength
            if (this.AccountHolderName != null && this.AccountHolderName.Length > 255)
            {
                // Like the other length checks here, a value of exactly the limit passes even
                // though the message says "less than".
                yield return new ValidationResult("Invalid value for AccountHolderName, length must be less than 255.", new [] { "AccountHolderName" });
            }

            // Iban (string) maxLength
            if (this.Iban != null && this.Iban.Length > 64)
            {
                yield return new ValidationResult("Invalid value for Iban, length must be less than 64.", new [] { "Iban" });
            }

            // Amount (decimal?) minimum
            if (this.AmountOption.IsSet && this.AmountOption.Value < (decimal?)0.01)
            {
                // Applies only when Amount is set; a set null compares false and is not reported,
                // so 0.00 fails and 0.01 passes.
                yield return new ValidationResult("Invalid value for Amount, must be a value greater than or equal to 0.01.", new [] { "Amount" });
            }

            // Currency (string) maxLength
            if (this.Currency != null && this.Currency.Length > 3)
            {
                // Together with the minimum check below, only a length of exactly 3 passes, for
                // example "EUR"; the message wording does not match this.
                yield return new ValidationResult("Invalid value for Currency, length must be less than 3.", new [] { "Currency" });
            }

            // Currency (string) minLength
            if (this.Currency != null && this.Currency.Length < 3)
            {
                // An empty string has length 0 and fails here; null skips both currency checks.
                yield return new ValidationResult("Invalid value for Currency, length must be greater than 3.", new [] { "Currency" });
            }

            // Bic (string) maxLength
            if (this.Bic != null && this.Bic.Length > 11)
            {
                yield return new ValidationResult("Invalid value for Bic, length must be less than 11.", new [] { "Bic" });
            }

            // Purpose (string) maxLength
            if (this.Purpose != null && this.Purpose.Length > 1850)
            {
                yield return new ValidationResult("Invalid value for Purpose, length must be less than 1850.", new [] { "Purpose" });
            }

            // Every rule above is checked on its own, so one instance can return several results.
            yield break;
        }
    }
}
