using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// BankConnectionImportDetails
    /// </summary>
    public class BankConnectionImportDetails : IValidatableObject
    {        
        /// <summary>
        /// Initializes a new instance of the <see cref="BankConnectionImportDetails" /> class.
        /// </summary>
        [JsonConstructor]
        public BankConnectionImportDetails(Option<ImportBankDetails> bank = default, Option<string> bankConnectionName = default, Option<bool?> skipBalancesDownload = default, Option<bool?> skipPositionsDownload = default, Option<bool?> loadOwnerData = default, Option<int?> maxDaysForDownload = default, Option<List<WebFormAccountType>> accountTypes = default, Option<List<AllowedInterface>> allowedInterfaces = default, Option<Callbacks> callbacks = default, Option<string> profileId = default, Option<string> redirectUrl = default, Option<bool?> allowTestBank = default)
        {
            // Every field is optional, and the options record which ones the caller gave so that
            // only those are serialized.
            BankOption = bank;
            BankConnectionNameOption = bankConnectionName;
            SkipBalancesDownloadOption = skipBalancesDownload;
            SkipPositionsDownloadOption = skipPositionsDownload;
            LoadOwnerDataOption = loadOwnerData;
            MaxDaysForDownloadOption = maxDaysForDownload;
            AccountTypesOption = accountTypes;
            AllowedInterfacesOption = allowedInterfaces;
            CallbacksOption = callbacks;
            ProfileIdOption = profileId;
            RedirectUrlOption = redirectUrl;
            AllowTestBankOption = allowTestBank;
        }
        
        /// <summary>
        /// Used to track the state of Bank
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ImportBankDetails> BankOption { get; private set; }

        /// <summary>
        /// Gets or Sets Bank
        /// </summary>
        [JsonPropertyName("bank")]
        public ImportBankDetails Bank { get { return this.BankOption; } set { this.BankOption = new Option<ImportBankDetails>(value); } }

        /// <summary>
        /// Used to track the state of BankConnectionName
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BankConnectionNameOption { get; private set; }

        /// <summary>
        /// Define a name for this bank connection. This requires that there is no other bank connection with this name.
        /// </summary>
        /// <value>Define a name for this bank connection. This requires that there is no other bank connection with this name.</value>
        [JsonPropertyName("bankConnectionName")]
        public string BankConnectionName { get { return this.BankConnectionNameOption; } set { this.BankConnectionNameOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of SkipBalancesDownload
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SkipBalancesDownloadOption { get; private set; }

        /// <summary>
        /// Defines that no balances will be transferred for this bank connection, if a user opts for this option.
        /// </summary>
        /// <value>Defines that no balances will be transferred for this bank connection, if a user opts for this option.</value>
        [JsonPropertyName("skipBalancesDownload")]
        public bool? SkipBalancesDownload { get { return this.SkipBalancesDownloadOption; } set { this.SkipBalancesDownloadOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of SkipPositionsDownload
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SkipPositionsDownloadOption { get; private set; }

        /// <summary>
        /// Defines that no positions (including security positions) will be transferred for this bank connection, if a user opts for this option.
        /// </summary>
        /// <value>Defines that no positions (including security positions) will be transferred for this bank connection, if a user opts for this option.</value>
        [JsonPropertyName("skipPositionsDownload")]
        public bool? SkipPositionsDownload { get { return this.SkipPositionsDownloadOption; } set { this.SkipPositionsDownloadOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of LoadOwnerData
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> LoadOwnerDataOption { get; private set; }

        /// <summary>
        /// Defines that owner data will be transferred for this bank connection, if a user opts for this option.
        /// </summary>
        /// <value>Defines that owner data will be transferred for this bank connection, if a user opts for this option.</value>
        [JsonPropertyName("loadOwnerData")]
        public bool? LoadOwnerData { get { return this.LoadOwnerDataOption; } set { this.LoadOwnerDataOption = new Option<bool?>(value); } }
        
        /// <summary>
        /// Used to track the state of MaxDaysForDownload
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> MaxDaysForDownloadOption { get; private set; }

        /// <summary>
        /// Defines the maximum number of days in the past for which account- and transaction data shall be downloaded. Only works on banks that support this feature.
        /// </summary>
        /// <value>Defines the maximum number of days in the past for which account- and transaction data shall be downloaded. Only works on banks that support this feature.</value>
        [JsonPropertyName("maxDaysForDownload")]
        public int? MaxDaysForDownload { get { return this.MaxDaysForDownloadOption; } set { this.MaxDaysForDownloadOption = new Option<int?>(value); } }

        /// <summary>
        /// Used to track the state of AccountTypes
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<WebFormAccountType>> AccountTypesOption { get; private set; }

        /// <summary>
        /// Defines only certain account types. If defined only accounts are imported with the given account-types. Other accounts of the selected bank connection are skipped.
        /// </summary>
        /// <value>Defines only certain account types. If defined only accounts are imported with the given account-types. Other accounts of the selected bank connection are skipped.</value>
        [JsonPropertyName("accountTypes")]
        public List<WebFormAccountType> AccountTypes { get { return this.AccountTypesOption; } set { this.AccountTypesOption = new Option<List<WebFormAccountType>>(value); } }

        /// <summary>
        /// Used to track the state of AllowedInterfaces
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<AllowedInterface>> AllowedInterfacesOption { get; private set; }

        /// <summary>
        /// If set, the given array of FinTS PSD interfaces (HBCI4Java by default) will be used when downloading data.  Please note: This option is only valid for FinTS banks, '2FA' interface will always be prefered if supported by the bank (regardless of configured interface priorities), when using this option additional interfaces also needs to be configured in this way.
        /// </summary>
        /// <value>If set, the given array of FinTS PSD interfaces (HBCI4Java by default) will be used when downloading data.  Please note: This option is only valid for FinTS banks, &#39;2FA&#39; interface will always be prefered if supported by the bank (regardless of configured interface priorities), when using this option additional interfaces also needs to be configured in this way.</value>
        [JsonPropertyName("allowedInterfaces")]
        public List<AllowedInterface> AllowedInterfaces { get { return this.AllowedInterfacesOption; } set { this.AllowedInterfacesOption = new Option<List<AllowedInterface>>(value); } }

        /// <summary>
        /// Used to track the state of Callbacks
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Callbacks> CallbacksOption { get; private set; }

        /// <summary>
        /// Get or Sets Callbacks
        /// </summary>
        [JsonPropertyName("callbacks")]
        public Callbacks Callbacks { get { return this.CallbacksOption; } set { this.CallbacksOption = new Option<Callbacks>(value); } }

        /// <summary>
        /// Used to track the state of ProfileId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ProfileIdOption { get; private set; }

        /// <summary>
        /// Filters for bank connections belonging to the given profile. Is only needed when the user has access to more than one zaldaTec customer profile. This profile must be one of the user&#39;s assigned customer profiles.
        /// </summary>
        /// <value>Filters for bank connections belonging to the given profile. Is only needed when the user has access to more than one zaldaTec customer profile. This profile must be one of the user&#39;s assigned customer profiles.</value>
        [JsonPropertyName("profileId")]
        public string ProfileId { get { return this.ProfileIdOption; } set { this.ProfileIdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of RedirectUrl
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> RedirectUrlOption { get; private set; }

        /// <summary>
        /// The page at the application of the WebForm user, where she will return after the bank connection was imported in the Web Form.
        /// </summary>
        /// <value>The page at the application of the WebForm user, where she will return after the bank connection was imported in the Web Form.</value>
        [JsonPropertyName("redirectUrl")]
        public string RedirectUrl { get { return this.RedirectUrlOption; } set { this.RedirectUrlOption = new Option<string>(value); } }
        
        /// <summary>
        /// Used to track the state of AllowTestBank
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> AllowTestBankOption { get; private set; }

        /// <summary>
        /// Determines whether the test bank (zaldaTec Test Bank) should be available for selection in the web form. True by default.
        /// </summary>
        /// <value>Determines whether the test bank (zaldaTec Test Bank) should be available for selection in the web form. True by default.</value>
        [JsonPropertyName("allowTestBank")]
        public bool? AllowTestBank { get { return this.AllowTestBankOption; } set { this.AllowTestBankOption = new Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class BankConnectionImportDetails {\n");
            sb.Append("  Bank: ").Append(Bank).Append("\n");
            sb.Append("  BankConnectionName: ").Append(BankConnectionName).Append("\n");
            sb.Append("  SkipBalancesDownload: ").Append(SkipBalancesDownload).Append("\n");
            sb.Append("  SkipPositionsDownload: ").Append(SkipPositionsDownload).Append("\n");
            sb.Append("  LoadOwnerData: ").Append(LoadOwnerData).Append("\n");
            sb.Append("  MaxDaysForDownload: ").Append(MaxDaysForDownload).Append("\n");
            sb.Append("  AccountTypes: ").Append(AccountTypes).Append("\n");
            sb.Append("  AllowedInterface: ").Append(AllowedInterfaces).Append("\n");
            sb.Append("  Callbacks: ").Append(Callbacks).Append("\n");
            sb.Append("  ProfileId: ").Append(ProfileId).Append("\n");
            sb.Append("  RedirectUrl: ").Append(RedirectUrl).Append("\n");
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
            // BankConnectionName (string) maxLength
            if(this.BankConnectionName != null && this.BankConnectionName.Length > 64)
            {
                // Names of 1 to 64 characters pass; 64 itself is allowed despite the message.
                yield return new ValidationResult("Invalid value for BankConnectionName, length must be less than 64.", new [] { "BankConnectionName" });
            }

            // BankConnectionName (string) minLength
            if(this.BankConnectionName != null && this.BankConnectionName.Length < 1)
            {
                // Blocks an empty name; a one-character name passes.
                yield return new ValidationResult("Invalid value for BankConnectionName, length must be greater than 1.", new [] { "BankConnectionName" });
            }

            // MaxDaysForDownload (int?) maximum
            if(this.MaxDaysForDownloadOption.IsSet && this.MaxDaysForDownload > (int?)3650)
            {
                // Only an upper limit is checked, so zero or a negative number of days passes this
                // validation; 3650 days is about ten years.
                yield return new ValidationResult("Invalid value for MaxDaysForDownload, must be a value less than or equal to 3650.", new [] { "MaxDaysForDownload" });
            }

            // ProfileId (string) maxLength
            if(this.ProfileId != null && this.ProfileId.Length > 36)
            {
                // With the check below, ProfileId must be exactly 36 characters long.
                yield return new ValidationResult("Invalid value for ProfileId, length must be less than 36.", new [] { "ProfileId" });
            }

            // ProfileId (string) minLength
            if(this.ProfileId != null && this.ProfileId.Length < 36)
            {
                // Together with the check above, any length other than 36 fails, for example 35
                // fails here and 37 fails above.
                yield return new ValidationResult("Invalid value for ProfileId, length must be greater than 36.", new [] { "ProfileId" });
            }

            // RedirectUrl (string) maxLength
            if(this.RedirectUrl != null && this.RedirectUrl.Length > 2048)
            {
                // Lengths from 1 to 2048 pass; 2048 itself is allowed.
                yield return new ValidationResult("Invalid value for RedirectUrl, length must be less than 2048.", new [] { "RedirectUrl" });
            }

            // RedirectUrl (string) minLength
            if(this.RedirectUrl != null && this.RedirectUrl.Length < 1)
            {
                yield return new ValidationResult("Invalid value for RedirectUrl, length must be greater than 1.", new [] { "RedirectUrl" });
            }

            // RedirectUrl (string) pattern
            if(this.RedirectUrlOption.Value != null)
            {
                // The pattern is not anchored, so a string passes if any part of it matches an
                // https address.
                Regex regexRedirectUrl = new Regex(@"https://(www\.)?[-a-zA-Z0-9@:%._+~#=]{1,256}\.[a-zA-Z0-9()]{1,63}\b([-a-zA-Z0-9()@:%_+.~#?&/=]*)", RegexOptions.CultureInvariant);
                // A new Regex is built on every validation call.
                if (this.RedirectUrlOption.Value != null && !regexRedirectUrl.Match(this.RedirectUrlOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for RedirectUrl, must match a pattern of " + regexRedirectUrl, new [] { "RedirectUrl" });
                }
            }

            // All rules are checked, so one call can return several results for the same field.
            yield break;
        }
    }
}
