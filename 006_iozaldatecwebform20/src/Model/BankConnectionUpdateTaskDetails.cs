#nullable enable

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
    /// Request body for updating an existing bank connection. Every field except BankConnectionId
    /// is an Option, so "not sent" is distinct from "sent as null". IValidatableObject adds the
    /// length and pattern checks on ProfileId and RedirectUrl.
    /// </summary>
    public class BankConnectionUpdateTaskDetails : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BankConnectionUpdateTaskDetails" /> class.
        /// </summary>
        [JsonConstructor]
        public BankConnectionUpdateTaskDetails(long bankConnectionId, Option<bool?> importNewAccounts = default, Option<ImportNewAccountsModeEnum?> importNewAccountsMode = default, Option<List<WebFormAccountType>?> accountTypes = default, Option<List<AllowedInterface>?> allowedInterfaces = default, Option<bool?> skipBalancesDownload = default, Option<bool?> skipPositionsDownload = default, Option<bool?> loadOwnerData = default, Option<List<ManageSavedSettings>?> manageSavedSettings = default, Option<TaskCallbacks?> callbacks = default, Option<string?> profileId = default, Option<string?> redirectUrl = default, Option<UserMetadata?> userMetadata = default)
        {
            // BankConnectionId is a plain long with no Option wrapper. It is always part of the
            // object and defaults to 0 if not given.
            BankConnectionId = bankConnectionId;
            // Parameters left out keep their default Option, which counts as not set. Only what
            // the caller passes, or what the JSON contained, is marked as present.
            ImportNewAccountsOption = importNewAccounts;
            ImportNewAccountsModeOption = importNewAccountsMode;
            AccountTypesOption = accountTypes;
            AllowedInterfacesOption = allowedInterfaces;
            SkipBalancesDownloadOption = skipBalancesDownload;
            SkipPositionsDownloadOption = skipPositionsDownload;
            LoadOwnerDataOption = loadOwnerData;
            ManageSavedSettingsOption = manageSavedSettings;
            CallbacksOption = callbacks;
            ProfileIdOption = profileId;
            RedirectUrlOption = redirectUrl;
            UserMetadataOption = userMetadata;
        }

        /// <summary>
        /// Defines ImportNewAccountsMode
        /// </summary>
        public enum ImportNewAccountsModeEnum
        {
            /// <summary>
            /// Enum SKIP for value: SKIP
            /// </summary>
            SKIP = 1,

            /// <summary>
            /// Enum CONDITIONAL for value: CONDITIONAL
            /// </summary>
            CONDITIONAL = 2,

            /// <summary>
            /// Enum FORCED for value: FORCED
            /// </summary>
            FORCED = 3
        }

        /// <summary>
        /// Returns a <see cref="ImportNewAccountsModeEnum"/>
        /// </summary>
        /// <param name="value">The json value to convert.</param>
        public static ImportNewAccountsModeEnum ImportNewAccountsModeEnumFromString(string value)
        {
            // Matching uses string.Equals, which is ordinal and case-sensitive. "skip" does not
            // match "SKIP", and a null value throws before any comparison.
            if (value.Equals("SKIP"))
                return ImportNewAccountsModeEnum.SKIP;

            if (value.Equals("CONDITIONAL"))
                return ImportNewAccountsModeEnum.CONDITIONAL;

            if (value.Equals("FORCED"))
                return ImportNewAccountsModeEnum.FORCED;

            // Unknown text throws here. Use ImportNewAccountsModeEnumFromStringOrDefault when a
            // null result is wanted instead.
            throw new NotImplementedException($"Could not convert value to type ImportNewAccountsModeEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="ImportNewAccountsModeEnum"/>, or null if the value is unknown
        /// </summary>
        /// <param name="value">The json value to convert.</param>
        public static ImportNewAccountsModeEnum? ImportNewAccountsModeEnumFromStringOrDefault(string value)
        {
            if (value.Equals("SKIP"))
                return ImportNewAccountsModeEnum.SKIP;

            if (value.Equals("CONDITIONAL"))
                return ImportNewAccountsModeEnum.CONDITIONAL;

            if (value.Equals("FORCED"))
                return ImportNewAccountsModeEnum.FORCED;

            // Returns null instead of throwing, so callers can decide how to treat a mode they do
            // not recognize.
            return null;
        }

        /// <summary>
        /// Converts <see cref="ImportNewAccountsModeEnum"/> to the json value
        /// </summary>
        /// <param name="value">The <see cref="ImportNewAccountsModeEnum"/> to convert.</param>
        public static string? ImportNewAccountsModeEnumToJsonValue(ImportNewAccountsModeEnum? value)
        {
            // A null mode maps to a null JSON value. Only the three declared members have a string
            // form, so any other integer cast to the enum reaches the throw below.
            if (value == null)
                return null;

            if (value == ImportNewAccountsModeEnum.SKIP)
                return "SKIP";

            if (value == ImportNewAccountsModeEnum.CONDITIONAL)
                return "CONDITIONAL";

            if (value == ImportNewAccountsModeEnum.FORCED)
                return "FORCED";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    
        /// <summary>
        /// Defines ImportNewAccountsMode
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ImportNewAccountsModeEnum?> ImportNewAccountsModeOption { get; private set; }


        /// <summary>
        /// Defines ImportNewAccountsMode
        /// </summary>
        [JsonPropertyName("importNewAccountsMode")]
        public ImportNewAccountsModeEnum? ImportNewAccountsMode { get { return this.ImportNewAccountsModeOption; } set { this.ImportNewAccountsModeOption = new Option<ImportNewAccountsModeEnum?>(value); } }


        /// <summary>
        /// Gets or Sets BankConnectionId
        /// </summary>
        [JsonPropertyName("bankConnectionId")]
        public long BankConnectionId { get; set; }

        /// <summary>
        /// Gets or Sets ImportNewAccounts
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> ImportNewAccountsOption { get; private set; }

        /// <summary>
        /// Gets or Sets ImportNewAccounts
        /// </summary>
        [JsonPropertyName("importNewAccounts")]
        [Obsolete]
        public bool? ImportNewAccounts { get { return this.ImportNewAccountsOption; } set { this.ImportNewAccountsOption = new Option<bool?>(value); } }

        /// <summary>
        /// Element names correspond to the slugs of the possible account types.  Will override the account types saved in the web form settings, if included.
        /// </summary>
        /// <value>Element names correspond to the slugs of the possible account types.  Will override the account types saved in the web form settings, if included.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<WebFormAccountType>?> AccountTypesOption { get; private set; }

        /// <summary>
        /// Element names correspond to the slugs of the possible account types.  Will override the account types saved in the web form settings, if included.
        /// </summary>
        /// <value>Element names correspond to the slugs of the possible account types.  Will override the account types saved in the web form settings, if included.</value>
        [JsonPropertyName("accountTypes")]
        public List<WebFormAccountType>? AccountTypes { get { return this.AccountTypesOption; } set { this.AccountTypesOption = new Option<List<WebFormAccountType>?>(value); } }

        /// <summary>
        /// The values the bank connection may be used with.  Please note that we will still try to use the access interface for all other requests (for example, refreshing bank connections). Valid values are FINTS_SERVER, XS2A, WEB_SCRAPER, OAUTH2 and ANY.  Will override the interfaces saved in the web form settings, if included.
        /// </summary>
        /// <value>The values the bank connection may be used with.  Please note that we will still try to use the access interface for all other requests (for example, refreshing bank connections). Valid values are FINTS_SERVER, XS2A, WEB_SCRAPER, OAUTH2 and ANY.  Will override the interfaces saved in the web form settings, if included.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<AllowedInterface>?> AllowedInterfacesOption { get; private set; }

        /// <summary>
        /// The values the bank connection may be used with.  Please note that we will still try to use the access interface for all other requests (for example, refreshing bank connections). Valid values are FINTS_SERVER, XS2A, WEB_SCRAPER, OAUTH2 and ANY.  Will override the interfaces saved in the web form settings, if included.
        /// </summary>
        /// <value>The values the bank connection may be used with.  Please note that we will still try to use the access interface for all other requests (for example, refreshing bank connections). Valid values are FINTS_SERVER, XS2A, WEB_SCRAPER, OAUTH2 and ANY.  Will override the interfaces saved in the web form settings, if included.</value>
        [JsonPropertyName("allowedInterfaces")]
        public List<AllowedInterface>? AllowedInterfaces { get { return this.AllowedInterfacesOption; } set { this.AllowedInterfacesOption = new Option<List<AllowedInterface>?>(value); } }

        /// <summary>
        /// Gets or Sets SkipBalancesDownload
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SkipBalancesDownloadOption { get; private set; }

        /// <summary>
        /// Gets or Sets SkipBalancesDownload
        /// </summary>
        [JsonPropertyName("skipBalancesDownload")]
        public bool? SkipBalancesDownload { get { return this.SkipBalancesDownloadOption; } set { this.SkipBalancesDownloadOption = new Option<bool?>(value); } }

        /// <summary>
        /// Gets or Sets SkipPositionsDownload
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SkipPositionsDownloadOption { get; private set; }

        /// <summary>
        /// Gets or Sets SkipPositionsDownload
        /// </summary>
        [JsonPropertyName("skipPositionsDownload")]
        public bool? SkipPositionsDownload { get { return this.SkipPositionsDownloadOption; } set { this.SkipPositionsDownloadOption = new Option<bool?>(value); } }

        /// <summary>
        /// If set to true, basic user data (e.g. the name of the account holder) will be imported along with the accounts.  Will override the saved web form settings, if included.
        /// </summary>
        /// <value>If set to true, basic user data (e.g. the name of the account holder) will be imported along with the accounts.  Will override the saved web form settings, if included.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> LoadOwnerDataOption { get; private set; }

        /// <summary>
        /// If set to true, basic user data (e.g. the name of the account holder) will be imported along with the accounts.  Will override the saved web form settings, if included.
        /// </summary>
        /// <value>If set to true, basic user data (e.g. the name of the account holder) will be imported along with the accounts.  Will override the saved web form settings, if included.</value>
        [JsonPropertyName("loadOwnerData")]
        public bool? LoadOwnerData { get { return this.LoadOwnerDataOption; } set { this.LoadOwnerDataOption = new Option<bool?>(value); } }

        /// <summary>
        /// A list of settings from the configuration that you would like to overwrite with the values contained in the request.  Currently supported options:  LoadOwnerData
        /// </summary>
        /// <value>A list of settings from the configuration that you would like to overwrite with the values contained in the request.  Currently supported options:  LoadOwnerData</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<ManageSavedSettings>?> ManageSavedSettingsOption { get; private set; }

        /// <summary>
        /// A list of settings from the configuration that you would like to overwrite with the values contained in the request.  Currently supported options:  LoadOwnerData
        /// </summary>
        /// <value>A list of settings from the configuration that you would like to overwrite with the values contained in the request.  Currently supported options:  LoadOwnerData</value>
        [JsonPropertyName("manageSavedSettings")]
        public List<ManageSavedSettings>? ManageSavedSettings { get { return this.ManageSavedSettingsOption; } set { this.ManageSavedSettingsOption = new Option<List<ManageSavedSettings>?>(value); } }

        /// <summary>
        /// Gets or Sets Callbacks
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<TaskCallbacks?> CallbacksOption { get; private set; }

        /// <summary>
        /// Gets or Sets Callbacks
        /// </summary>
        [JsonPropertyName("callbacks")]
        public TaskCallbacks? Callbacks { get { return this.CallbacksOption; } set { this.CallbacksOption = new Option<TaskCallbacks?>(value); } }

        /// <summary>
        /// Gets or Sets ProfileId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ProfileIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets ProfileId
        /// </summary>
        [JsonPropertyName("profileId")]
        public string? ProfileId { get { return this.ProfileIdOption; } set { this.ProfileIdOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets RedirectUrl
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> RedirectUrlOption { get; private set; }

        /// <summary>
        /// Gets or Sets RedirectUrl
        /// </summary>
        [JsonPropertyName("redirectUrl")]
        public string? RedirectUrl { get { return this.RedirectUrlOption; } set { this.RedirectUrlOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets UserMetadata
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<UserMetadata?> UserMetadataOption { get; private set; }

        /// <summary>
        /// Gets or Sets UserMetadata
        /// </summary>
        [JsonPropertyName("userMetadata")]
        public UserMetadata? UserMetadata { get { return this.UserMetadataOption; } set { this.UserMetadataOption = new Option<UserMetadata?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lists are appended through their default ToString, so this shows the collection type
            // name and not the elements.
            StringBuilder sb = new StringBuilder();
            sb.Append("class BankConnectionUpdateTaskDetails {\n");
            sb.Append("  BankConnectionId: ").Append(BankConnectionId).Append("\n");
            sb.Append("  ImportNewAccounts: ").Append(ImportNewAccounts).Append("\n");
            sb.Append("  ImportNewAccountsMode: ").Append(ImportNewAccountsMode).Append("\n");
            sb.Append("  AccountTypes: ").Append(AccountTypes).Append("\n");
            sb.Append("  AllowedInterface: ").Append(AllowedInterfaces).Append("\n");
            sb.Append("  SkipBalancesDownload: ").Append(SkipBalancesDownload).Append("\n");
            sb.Append("  SkipPositionsDownload: ").Append(SkipPositionsDownload).Append("\n");
            sb.Append("  LoadOwnerData: ").Append(LoadOwnerData).Append("\n");
            sb.Append("  ManageSavedSettings: ").Append(ManageSavedSettings).Append("\n");
            sb.Append("  Callbacks: ").Append(Callbacks).Append("\n");
            sb.Append("  ProfileId: ").Append(ProfileId).Append("\n");
            sb.Append("  RedirectUrl: ").Append(RedirectUrl).Append("\n");
            sb.Append("  UserMetadata: ").Append(UserMetadata).Append("\n");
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
            // ProfileId (string) maxLength
            if (this.ProfileId != null && this.ProfileId.Length > 36)
            {
                yield return new ValidationResult("Invalid value for ProfileId, length must be less than 36.", new [] { "ProfileId" });
            }

            // ProfileId (string) minLength
            if (this.ProfileId != null && this.ProfileId.Length < 36)
            {
                yield return new ValidationResult("Invalid value for ProfileId, length must be greater than 36.", new [] { "ProfileId" });
            }

            // RedirectUrl (string) maxLength
            if (this.RedirectUrl != null && this.RedirectUrl.Length > 2048)
            {
                yield return new ValidationResult("Invalid value for RedirectUrl, length must be less than 2048.", new [] { "RedirectUrl" });
            }

            // RedirectUrl (string) minLength
            if (this.RedirectUrl != null && this.RedirectUrl.Length < 1)
            {
                yield return new ValidationResult("Invalid value for RedirectUrl, length must be greater than 1.", new [] { "RedirectUrl" });
            }

            // RedirectUrl (string) pattern
            if (this.RedirectUrlOption.Value != null)
            {
                // The Regex is built on every validation call. CultureInvariant keeps the
                // character ranges independent of the current culture.
                Regex regexRedirectUrl = new Regex(@"https://(www\.)?[-a-zA-Z0-9@:%._+~#=]{1,256}\.[a-zA-Z0-9()]{1,63}\b([-a-zA-Z0-9()@:%_+.~#?&/=]*)", RegexOptions.CultureInvariant);
                if (RedirectUrlOption.Value != null && !regexRedirectUrl.Match(this.RedirectUrlOption.Value).Success)
                 {
                     yield return new ValidationResult("Invalid value for RedirectUrl, must match a pattern of " + regexRedirectUrl, new [] { "RedirectUrl" });
                 }
            }

            // Ends the sequence. When no check failed, the result is empty, which means the object
            // is valid.
            yield break;
        }
    }

}
