/*
 * Holds a client's configuration settings as a plain model that carries an annotated constructor
 * for System.Text.Json and a JsonPropertyName attribute on each public property. Most settings are
 * flags, counts, enums or lists stored directly. Three string settings are each kept in an Option,
 * so whether they were supplied is tracked apart from their value, and their string properties
 * read and write through those Options. ToString prints every setting for diagnostics, and the
 * IValidatableObject hook reports no errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Implementing IValidatableObject lets DataAnnotations validators call Validate on an
    /// instance; beyond that, the class only stores values and formats them as text.
    /// </summary>
    public class ClientConfiguration : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientConfiguration" /> class.
        /// </summary>
        [JsonConstructor]
        public ClientConfiguration(
            bool pfmServicesEnabled,
            bool isAutomaticBatchUpdateEnabled,
            bool isDevelopmentModeEnabled,
            bool isNonEuroAccountsSupported,
            NonEuroAccountHandling nonEuroAccountHandling,
            bool isAutoCategorizationEnabled,
            MandatorLicense mandatorLicense,
            PreferredConsentType preferredConsentType,
            int refreshTokensValidityPeriod,
            int userAccessTokensValidityPeriod,
            int clientAccessTokensValidityPeriod,
            int maxUserLoginAttempts,
            int transactionImportLimitation,
            bool isUserAutoVerificationEnabled,
            bool isMandatorAdmin,
            bool isWebScrapingEnabled,
            bool aisEnabled,
            bool paymentsEnabled,
            bool isStandalonePaymentsEnabled,
            List<string> availableBankGroups,
            List<Product> products,
            EnabledProducts enabledProducts,
            bool aisViaWebForm,
            bool pisViaWebForm,
            bool pisStandaloneViaWebForm,
            bool betaBanksEnabled,
            bool categoryRestrictionsEnabled,
            bool businessBanksEnabled,
            List<Category> categoryRestrictions,
            List<AccountType> accountTypeRestrictions,
            List<string> corsAllowedOrigins,
            Option<string?> userNotificationCallbackUrl = default,
            Option<string?> userSynchronizationCallbackUrl = default,
            Option<string?> finTSProductRegistrationNumber = default
        )
        {
            // Every value is assigned as given, with no range or null checks, so whatever the
            // caller passes is what the properties return.
            PfmServicesEnabled = pfmServicesEnabled;
            IsAutomaticBatchUpdateEnabled = isAutomaticBatchUpdateEnabled;
            IsDevelopmentModeEnabled = isDevelopmentModeEnabled;
            IsNonEuroAccountsSupported = isNonEuroAccountsSupported;
            NonEuroAccountHandling = nonEuroAccountHandling;
            IsAutoCategorizationEnabled = isAutoCategorizationEnabled;
            MandatorLicense = mandatorLicense;
            PreferredConsentType = preferredConsentType;
            // These five int settings (the three validity periods, the login-attempt limit and the
            // import limit) are not range-checked, so zero or negative values are kept; the class
            // does not define their units.
            RefreshTokensValidityPeriod = refreshTokensValidityPeriod;
            UserAccessTokensValidityPeriod = userAccessTokensValidityPeriod;
            ClientAccessTokensValidityPeriod = clientAccessTokensValidityPeriod;
            MaxUserLoginAttempts = maxUserLoginAttempts;
            TransactionImportLimitation = transactionImportLimitation;
            IsUserAutoVerificationEnabled = isUserAutoVerificationEnabled;
            IsMandatorAdmin = isMandatorAdmin;
            IsWebScrapingEnabled = isWebScrapingEnabled;
            AisEnabled = aisEnabled;
            PaymentsEnabled = paymentsEnabled;
            IsStandalonePaymentsEnabled = isStandalonePaymentsEnabled;
            // Lists are stored by reference, not copied, so later changes the caller makes to a
            // list it passed in are visible through this instance, and the reverse is also true.
            AvailableBankGroups = availableBankGroups;
            Products = products;
            // The remaining flags follow the same pattern as those above: plain booleans copied
            // straight from the arguments.
            EnabledProducts = enabledProducts;
            AisViaWebForm = aisViaWebForm;
            PisViaWebForm = pisViaWebForm;
            PisStandaloneViaWebForm = pisStandaloneViaWebForm;
            BetaBanksEnabled = betaBanksEnabled;
            CategoryRestrictionsEnabled = categoryRestrictionsEnabled;
            BusinessBanksEnabled = businessBanksEnabled;
            // CategoryRestrictions is stored independently of CategoryRestrictionsEnabled; nothing
            // here keeps the flag and the list consistent with each other.
            CategoryRestrictions = categoryRestrictions;
            AccountTypeRestrictions = accountTypeRestrictions;
            CorsAllowedOrigins = corsAllowedOrigins;
            // The three Option parameters are stored directly, so an omitted argument leaves a
            // default Option. This differs from the public setters below, which always build a new
            // Option from the value they receive.
            UserNotificationCallbackUrlOption = userNotificationCallbackUrl;
            UserSynchronizationCallbackUrlOption = userSynchronizationCallbackUrl;
            FinTSProductRegistrationNumberOption = finTSProductRegistrationNumber;
        }

        /// <summary>
        /// Gets or Sets NonEuroAccountHandling
        /// </summary>
        [JsonPropertyName("nonEuroAccountHandling")]
        public NonEuroAccountHandling NonEuroAccountHandling { get; set; }

        /// <summary>
        /// Gets or Sets MandatorLicense
        /// </summary>
        [JsonPropertyName("mandatorLicense")]
        public MandatorLicense MandatorLicense { get; set; }

        /// <summary>
        /// Gets or Sets PreferredConsentType
        /// </summary>
        [JsonPropertyName("preferredConsentType")]
        public PreferredConsentType PreferredConsentType { get; set; }

        /// <summary>
        /// Gets or Sets PfmServicesEnabled
        /// </summary>
        [JsonPropertyName("pfmServicesEnabled")]
        public bool PfmServicesEnabled { get; set; }

        /// <summary>
        /// Gets or Sets IsAutomaticBatchUpdateEnabled
        /// </summary>
        [JsonPropertyName("isAutomaticBatchUpdateEnabled")]
        public bool IsAutomaticBatchUpdateEnabled { get; set; }

        /// <summary>
        /// Gets or Sets IsDevelopmentModeEnabled
        /// </summary>
        [JsonPropertyName("isDevelopmentModeEnabled")]
        public bool IsDevelopmentModeEnabled { get; set; }

        /// <summary>
        /// Gets or Sets IsNonEuroAccountsSupported
        /// </summary>
        [JsonPropertyName("isNonEuroAccountsSupported")]
        public bool IsNonEuroAccountsSupported { get; set; }

        /// <summary>
        /// Gets or Sets IsAutoCategorizationEnabled
        /// </summary>
        [JsonPropertyName("isAutoCategorizationEnabled")]
        public bool IsAutoCategorizationEnabled { get; set; }

        /// <summary>
        /// Gets or Sets RefreshTokensValidityPeriod
        /// </summary>
        [JsonPropertyName("refreshTokensValidityPeriod")]
        public int RefreshTokensValidityPeriod { get; set; }

        /// <summary>
        /// Gets or Sets UserAccessTokensValidityPeriod
        /// </summary>
        [JsonPropertyName("userAccessTokensValidityPeriod")]
        public int UserAccessTokensValidityPeriod { get; set; }

        /// <summary>
        /// Gets or Sets ClientAccessTokensValidityPeriod
        /// </summary>
        [JsonPropertyName("clientAccessTokensValidityPeriod")]
        public int ClientAccessTokensValidityPeriod { get; set; }

        /// <summary>
        /// Gets or Sets MaxUserLoginAttempts
        /// </summary>
        [JsonPropertyName("maxUserLoginAttempts")]
        public int MaxUserLoginAttempts { get; set; }

        /// <summary>
        /// Gets or Sets TransactionImportLimitation
        /// </summary>
        [JsonPropertyName("transactionImportLimitation")]
        public int TransactionImportLimitation { get; set; }

        /// <summary>
        /// Gets or Sets IsUserAutoVerificationEnabled
        /// </summary>
        [JsonPropertyName("isUserAutoVerificationEnabled")]
        public bool IsUserAutoVerificationEnabled { get; set; }

        /// <summary>
        /// Gets or Sets IsMandatorAdmin
        /// </summary>
        [JsonPropertyName("isMandatorAdmin")]
        public bool IsMandatorAdmin { get; set; }

        /// <summary>
        /// Gets or Sets IsWebScrapingEnabled
        /// </summary>
        [JsonPropertyName("isWebScrapingEnabled")]
        public bool IsWebScrapingEnabled { get; set; }

        /// <summary>
        /// Gets or Sets AisEnabled
        /// </summary>
        [JsonPropertyName("aisEnabled")]
        public bool AisEnabled { get; set; }

        /// <summary>
        /// Gets or Sets PaymentsEnabled
        /// </summary>
        [JsonPropertyName("paymentsEnabled")]
        public bool PaymentsEnabled { get; set; }

        /// <summary>
        /// Gets or Sets IsStandalonePaymentsEnabled
        /// </summary>
        [JsonPropertyName("isStandalonePaymentsEnabled")]
        public bool IsStandalonePaymentsEnabled { get; set; }

        /// <summary>
        /// Gets or Sets AvailableBankGroups
        /// </summary>
        [JsonPropertyName("availableBankGroups")]
        public List<string> AvailableBankGroups { get; set; }

        /// <summary>
        /// Gets or Sets Products
        /// </summary>
        [JsonPropertyName("products")]
        public List<Product> Products { get; set; }

        /// <summary>
        /// Gets or Sets EnabledProducts
        /// </summary>
        [JsonPropertyName("enabledProducts")]
        public EnabledProducts EnabledProducts { get; set; }

        /// <summary>
        /// Gets or Sets AisViaWebForm
        /// </summary>
        [JsonPropertyName("aisViaWebForm")]
        public bool AisViaWebForm { get; set; }

        /// <summary>
        /// Gets or Sets PisViaWebForm
        /// </summary>
        [JsonPropertyName("pisViaWebForm")]
        public bool PisViaWebForm { get; set; }

        /// <summary>
        /// Gets or Sets PisStandaloneViaWebForm
        /// </summary>
        [JsonPropertyName("pisStandaloneViaWebForm")]
        public bool PisStandaloneViaWebForm { get; set; }

        /// <summary>
        /// Gets or Sets BetaBanksEnabled
        /// </summary>
        [JsonPropertyName("betaBanksEnabled")]
        public bool BetaBanksEnabled { get; set; }

        /// <summary>
        /// Gets or Sets CategoryRestrictionsEnabled
        /// </summary>
        [JsonPropertyName("categoryRestrictionsEnabled")]
        public bool CategoryRestrictionsEnabled { get; set; }

        /// <summary>
        /// Gets or Sets BusinessBanksEnabled
        /// </summary>
        [JsonPropertyName("businessBanksEnabled")]
        public bool BusinessBanksEnabled { get; set; }

        /// <summary>
        /// Gets or Sets CategoryRestrictions
        /// </summary>
        [JsonPropertyName("categoryRestrictions")]
        public List<Category> CategoryRestrictions { get; set; }

        /// <summary>
        /// Gets or Sets AccountTypeRestrictions
        /// </summary>
        [JsonPropertyName("accountTypeRestrictions")]
        public List<AccountType> AccountTypeRestrictions { get; set; }

        /// <summary>
        /// Gets or Sets CorsAllowedOrigins
        /// </summary>
        [JsonPropertyName("corsAllowedOrigins")]
        public List<string> CorsAllowedOrigins { get; set; }

        /// <summary>
        /// Used to track the state of UserNotificationCallbackUrl
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        public Option<string?> UserNotificationCallbackUrlOption { get; private set; }

        /// <summary>
        /// Gets or Sets UserNotificationCallbackUrl
        /// </summary>
        [JsonPropertyName("userNotificationCallbackUrl")]
        public string UserNotificationCallbackUrl
        {
            // Reads the value out of the Option through its conversion to string; the Option is
            // the only storage, so this property and the Option never disagree.
            get { return UserNotificationCallbackUrlOption; }
            // Any assignment, including null, replaces the Option with one built from the new
            // value, so the earlier state of the Option is discarded.
            set { UserNotificationCallbackUrlOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Used to track the state of UserSynchronizationCallbackUrl
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        public Option<string?> UserSynchronizationCallbackUrlOption { get; private set; }

        /// <summary>
        /// Gets or Sets UserSynchronizationCallbackUrl
        /// </summary>
        [JsonPropertyName("userSynchronizationCallbackUrl")]
        public string UserSynchronizationCallbackUrl
        {
            // Same pattern as the notification URL: the Option is the single store and this
            // property is a view over it.
            get { return UserSynchronizationCallbackUrlOption; }
            // Setting this property is the only public way to change the Option after
            // construction, because the Option's own setter is private.
            set { UserSynchronizationCallbackUrlOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Used to track the state of FinTSProductRegistrationNumber
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        public Option<string?> FinTSProductRegistrationNumberOption { get; private set; }

        /// <summary>
        /// Gets or Sets FinTSProductRegistrationNumber
        /// </summary>
        [JsonPropertyName("finTSProductRegistrationNumber")]
        public string FinTSProductRegistrationNumber
        {
            // The name here keeps its mixed-case form, and the JsonPropertyName attribute above
            // fixes the JSON name to match it exactly.
            get { return FinTSProductRegistrationNumberOption; }
            // As with the other two settings, this assignment goes through a new Option instead of
            // mutating the existing one.
            set { FinTSProductRegistrationNumberOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds multi-line text: a header line, one indented "Name: value" line per setting
            // in the same order as the constructor parameters, and a closing brace line.
            StringBuilder sb = new StringBuilder();
            // Lines end with a literal \n regardless of platform, so the output text is the same
            // on every operating system.
            sb.Append("class ClientConfiguration {\n");
            // Booleans go through StringBuilder.Append(bool) and print as True or False.
            sb.Append("  PfmServicesEnabled: ").Append(PfmServicesEnabled).Append("\n");
            sb.Append("  IsAutomaticBatchUpdateEnabled: ").Append(IsAutomaticBatchUpdateEnabled).Append("\n");
            sb.Append("  IsDevelopmentModeEnabled: ").Append(IsDevelopmentModeEnabled).Append("\n");
            sb.Append("  IsNonEuroAccountsSupported: ").Append(IsNonEuroAccountsSupported).Append("\n");
            // This value goes through Append(object), which calls the value's own ToString, so how
            // it appears depends on its type.
            sb.Append("  NonEuroAccountHandling: ").Append(NonEuroAccountHandling).Append("\n");
            sb.Append("  IsAutoCategorizationEnabled: ").Append(IsAutoCategorizationEnabled).Append("\n");
            sb.Append("  MandatorLicense: ").Append(MandatorLicense).Append("\n");
            sb.Append("  PreferredConsentType: ").Append(PreferredConsentType).Append("\n");
            // Integers print in the current culture's format with no unit, exactly as stored.
            sb.Append("  RefreshTokensValidityPeriod: ").Append(RefreshTokensValidityPeriod).Append("\n");
            sb.Append("  UserAccessTokensValidityPeriod: ").Append(UserAccessTokensValidityPeriod).Append("\n");
            sb.Append("  ClientAccessTokensValidityPeriod: ").Append(ClientAccessTokensValidityPeriod).Append("\n");
            sb.Append("  MaxUserLoginAttempts: ").Append(MaxUserLoginAttempts).Append("\n");
            sb.Append("  TransactionImportLimitation: ").Append(TransactionImportLimitation).Append("\n");
            sb.Append("  IsUserAutoVerificationEnabled: ").Append(IsUserAutoVerificationEnabled).Append("\n");
            sb.Append("  IsMandatorAdmin: ").Append(IsMandatorAdmin).Append("\n");
            sb.Append("  IsWebScrapingEnabled: ").Append(IsWebScrapingEnabled).Append("\n");
            sb.Append("  AisEnabled: ").Append(AisEnabled).Append("\n");
            sb.Append("  PaymentsEnabled: ").Append(PaymentsEnabled).Append("\n");
            sb.Append("  IsStandalonePaymentsEnabled: ").Append(IsStandalonePaymentsEnabled).Append("\n");
            // List<T> does not override ToString, so list settings print the list's type name
            // rather than their elements, and a null list appends nothing.
            sb.Append("  AvailableBankGroups: ").Append(AvailableBankGroups).Append("\n");
            sb.Append("  Products: ").Append(Products).Append("\n");
            // Like the other object-typed settings, this prints through its own ToString, and a
            // null reference leaves the text after the colon empty.
            sb.Append("  EnabledProducts: ").Append(EnabledProducts).Append("\n");
            sb.Append("  AisViaWebForm: ").Append(AisViaWebForm).Append("\n");
            sb.Append("  PisViaWebForm: ").Append(PisViaWebForm).Append("\n");
            sb.Append("  PisStandaloneViaWebForm: ").Append(PisStandaloneViaWebForm).Append("\n");
            sb.Append("  BetaBanksEnabled: ").Append(BetaBanksEnabled).Append("\n");
            sb.Append("  CategoryRestrictionsEnabled: ").Append(CategoryRestrictionsEnabled).Append("\n");
            sb.Append("  BusinessBanksEnabled: ").Append(BusinessBanksEnabled).Append("\n");
            sb.Append("  CategoryRestrictions: ").Append(CategoryRestrictions).Append("\n");
            sb.Append("  AccountTypeRestrictions: ").Append(AccountTypeRestrictions).Append("\n");
            sb.Append("  CorsAllowedOrigins: ").Append(CorsAllowedOrigins).Append("\n");
            // Appending a null string adds nothing, so a null URL leaves an empty value after the
            // colon instead of the word null.
            sb.Append("  UserNotificationCallbackUrl: ").Append(UserNotificationCallbackUrl).Append("\n");
            sb.Append("  UserSynchronizationCallbackUrl: ").Append(UserSynchronizationCallbackUrl).Append("\n");
            sb.Append("  FinTSProductRegistrationNumber: ").Append(FinTSProductRegistrationNumber).Append("\n");
            // The closing line also ends with \n, so the result always finishes with a line break.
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
            // Produces an empty sequence, so any validator that reaches this method records no
            // errors for the instance. Because the interface is implemented explicitly, the method
            // is callable only through an IValidatableObject reference.
            yield break;
        }
    }
}
