/*
 * Holds the complete client configuration, including a non-nullable counterpart of each
 * IClientConfigurationRequest setting. UserAutoVerificationEnabled in the request matches
 * IsUserAutoVerificationEnabled here.
 */
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Responses.Objects;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IClientConfigurationResponseData
    {
        NonEuroAccountHandling NonEuroAccountHandling { get; set; }

        MandatorLicense MandatorLicense { get; set; }

        PreferredConsentType PreferredConsentType { get; set; }

        bool PfmServicesEnabled { get; set; }

        bool IsAutomaticBatchUpdateEnabled { get; set; }

        bool IsDevelopmentModeEnabled { get; set; }

        bool IsNonEuroAccountsSupported { get; set; }

        bool IsAutoCategorizationEnabled { get; set; }

        /// <summary>
        /// The three validity periods have the same names and int type as in the request, so values
        /// copy across without conversion.
        /// </summary>
        int RefreshTokensValidityPeriod { get; set; }

        int UserAccessTokensValidityPeriod { get; set; }

        int ClientAccessTokensValidityPeriod { get; set; }

        int MaxUserLoginAttempts { get; set; }

        int TransactionImportLimitation { get; set; }

        bool IsUserAutoVerificationEnabled { get; set; }

        bool IsMandatorAdmin { get; set; }

        bool IsWebScrapingEnabled { get; set; }

        bool AisEnabled { get; set; }

        bool PaymentsEnabled { get; set; }

        bool IsStandalonePaymentsEnabled { get; set; }

        /// <summary>
        /// List properties are declared non-nullable, but that annotation is checked only at
        /// compile time, so an implementation that never assigns one leaves it null at runtime.
        /// </summary>
        List<string> AvailableBankGroups { get; set; }

        List<Product> Products { get; set; }

        EnabledProducts EnabledProducts { get; set; }

        bool AisViaWebForm { get; set; }

        bool PisViaWebForm { get; set; }

        bool PisStandaloneViaWebForm { get; set; }

        bool BetaBanksEnabled { get; set; }

        /// <summary>
        /// CategoryRestrictionsEnabled is a separate flag from the CategoryRestrictions list, and
        /// the interface does not tie one to the other.
        /// </summary>
        bool CategoryRestrictionsEnabled { get; set; }

        bool BusinessBanksEnabled { get; set; }

        List<CategoryDto> CategoryRestrictions { get; set; }

        List<AccountType> AccountTypeRestrictions { get; set; }

        List<string> CorsAllowedOrigins { get; set; }

        /// <summary>
        /// These three strings are non-nullable here, whereas the request declares them nullable.
        /// </summary>
        string UserNotificationCallbackUrl { get; set; }

        string UserSynchronizationCallbackUrl { get; set; }

        string FinTSProductRegistrationNumber { get; set; }
    }
}
