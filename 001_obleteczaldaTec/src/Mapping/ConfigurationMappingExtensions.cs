/*
 * Turns a client configuration from the access library into the contract response.
 * ToClientConfigurationResponse wraps the data built by ToClientConfigurationResponseData in a
 * response that is marked successful and carries the optional request id. The data mapping copies
 * scalar settings unchanged and casts enum values by their underlying number. Missing account
 * type, category and product lists become empty lists, and missing product flags become false.
 */
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Contracts.Responses.Objects;
using io.zaldatec.access.Model;
using System.Linq;
using IZaldaTecClientConfiguration = io.zaldatec.access.Model.ClientConfiguration;

namespace obletec.zaldaTec.Mapping;

public static class ConfigurationMappingExtensions
{
    /// <summary>
    /// A null AccountTypeRestrictions or Products list becomes an empty list rather than null. When
    /// the list is present, each element is cast to the contract enum, so an input holding the
    /// values 2 and 5 yields a list of the contract members numbered 2 and 5.
    /// </summary>
    public static ClientConfigurationResponseData ToClientConfigurationResponseData(this IZaldaTecClientConfiguration result)
    {
        // Each category becomes a new CategoryDto whose Children list is a fresh copy, so later
        // edits to the DTO do not reach the source, and a null Children stays null. If
        // EnabledProducts itself is null, every product flag is passed as false. MandatorLicense,
        // NonEuroAccountHandling and PreferredConsentType are cast by number, so the contract
        // enums must match the library numbering.
        return new ClientConfigurationResponseData()
        {
            AccountTypeRestrictions = result.AccountTypeRestrictions?.Select(x => (obletec.zaldaTec.Contracts.Enums.AccountType)x).ToList() ?? new List<obletec.zaldaTec.Contracts.Enums.AccountType>(),
            AisEnabled = result.AisEnabled,
            AisViaWebForm = result.AisViaWebForm,
            AvailableBankGroups = result.AvailableBankGroups,
            BetaBanksEnabled = result.BetaBanksEnabled,
            BusinessBanksEnabled = result.BusinessBanksEnabled,
            CategoryRestrictions = result.CategoryRestrictions?.Select(c => new CategoryDto
            {
                Id = c.Id,
                Name = c.Name,
                IsCustom = c.IsCustom,
                ParentId = c.ParentId,
                ParentName = c.ParentName,
                Children = c.Children != null ? new List<long>(c.Children) : null
            }).ToList() ?? new List<CategoryDto>(),
            CategoryRestrictionsEnabled = result.CategoryRestrictionsEnabled,
            ClientAccessTokensValidityPeriod = result.ClientAccessTokensValidityPeriod,
            CorsAllowedOrigins = result.CorsAllowedOrigins,
            EnabledProducts = new obletec.zaldaTec.Contracts.Requests.EnabledProducts(
                result.EnabledProducts?.Access ?? false,
                result.EnabledProducts?.WebForm ?? false,
                result.EnabledProducts?.CustomerDashboard ?? false,
                result.EnabledProducts?.DataIntelligence ?? false,
                result.EnabledProducts?.GiroIdent ?? false,
                result.EnabledProducts?.SchufaApi ?? false,
                result.EnabledProducts?.DiLabelling ?? false,
                result.EnabledProducts?.ContractManager ?? false,
                result.EnabledProducts?.GiroCheck ?? false,
                result.EnabledProducts?.KreditCheck ?? false,
                result.EnabledProducts?.KreditCheckB2B ?? false,
                result.EnabledProducts?.DebitFlex ?? false,
                result.EnabledProducts?.TransparencyRegister ?? false),
            FinTSProductRegistrationNumber = result.FinTSProductRegistrationNumber,
            IsAutoCategorizationEnabled = result.IsAutoCategorizationEnabled,
            IsAutomaticBatchUpdateEnabled = result.IsAutomaticBatchUpdateEnabled,
            IsDevelopmentModeEnabled = result.IsDevelopmentModeEnabled,
            IsMandatorAdmin = result.IsMandatorAdmin,
            IsNonEuroAccountsSupported = result.IsNonEuroAccountsSupported,
            IsStandalonePaymentsEnabled = result.IsStandalonePaymentsEnabled,
            IsUserAutoVerificationEnabled = result.IsUserAutoVerificationEnabled,
            IsWebScrapingEnabled = result.IsWebScrapingEnabled,
            MandatorLicense = (Contracts.Enums.MandatorLicense)result.MandatorLicense,
            MaxUserLoginAttempts = result.MaxUserLoginAttempts,
            NonEuroAccountHandling = (Contracts.Enums.NonEuroAccountHandling)result.NonEuroAccountHandling,
            PaymentsEnabled = result.PaymentsEnabled,
            PfmServicesEnabled = result.PfmServicesEnabled,
            PisStandaloneViaWebForm = result.PisStandaloneViaWebForm,
            PisViaWebForm = result.PisViaWebForm,
            PreferredConsentType = (Contracts.Enums.PreferredConsentType)result.PreferredConsentType,
            Products = result.Products?.Select(x => (obletec.zaldaTec.Contracts.Enums.Product)x).ToList() ?? new List<obletec.zaldaTec.Contracts.Enums.Product>(),
            RefreshTokensValidityPeriod = result.RefreshTokensValidityPeriod,
            TransactionImportLimitation = result.TransactionImportLimitation,
            UserAccessTokensValidityPeriod = result.UserAccessTokensValidityPeriod,
            UserNotificationCallbackUrl = result.UserNotificationCallbackUrl,
            UserSynchronizationCallbackUrl = result.UserSynchronizationCallbackUrl
        };
    }

    /// <summary>
    /// The request id is optional and goes straight to the response constructor. Success is set to
    /// true unconditionally. Data is built from the same configuration, so a null configuration
    /// fails inside the data mapping when its first property is read, rather than producing a
    /// failed response.
    /// </summary>
    public static ClientConfigurationResponse ToClientConfigurationResponse(this IZaldaTecClientConfiguration configuration, string? xRequestId = null)
    {
        return new ClientConfigurationResponse(xRequestId)
        {
            Success = true,
            Data = configuration.ToClientConfigurationResponseData()
        };
    }
}
