/*
 * Holds the client configuration as one flat set of enums, flags, integer limits, lists and
 * callback URLs. It implements IClientConfigurationResponseData, so it can be the Data of
 * ClientConfigurationResponse.
 */
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// The client configuration as read from or written to the service.
/// </summary>
public class ClientConfigurationResponseData : IClientConfigurationResponseData
{
    /// <summary>
    /// The enum settings are not nullable and start at 0 until set. NonEuroAccountHandling and
    /// MandatorLicense have no member for 0, while PreferredConsentType 0 is ONETIME.
    /// </summary>
    public NonEuroAccountHandling NonEuroAccountHandling { get; set; }
    public MandatorLicense MandatorLicense { get; set; }
    public PreferredConsentType PreferredConsentType { get; set; }
    public bool PfmServicesEnabled { get; set; }
    public bool IsAutomaticBatchUpdateEnabled { get; set; }
    public bool IsDevelopmentModeEnabled { get; set; }
    public bool IsNonEuroAccountsSupported { get; set; }
    public bool IsAutoCategorizationEnabled { get; set; }
    /// <summary>
    /// The integer limits and validity periods also start at 0 when nothing assigns them.
    /// </summary>
    public int RefreshTokensValidityPeriod { get; set; }
    public int UserAccessTokensValidityPeriod { get; set; }
    public int ClientAccessTokensValidityPeriod { get; set; }
    public int MaxUserLoginAttempts { get; set; }
    public int TransactionImportLimitation { get; set; }
    public bool IsUserAutoVerificationEnabled { get; set; }
    public bool IsMandatorAdmin { get; set; }
    public bool IsWebScrapingEnabled { get; set; }
    public bool AisEnabled { get; set; }
    public bool PaymentsEnabled { get; set; }
    public bool IsStandalonePaymentsEnabled { get; set; }
    /// <summary>
    /// The lists, the EnabledProducts object and the strings below are marked null!, so a new
    /// instance holds null in them until they are assigned.
    /// </summary>
    public List<string> AvailableBankGroups { get; set; } = null!;
    /// <summary>
    /// Products lists Product values, while EnabledProducts has one flag per product, including
    /// CustomerDashboard, which Product has no member for.
    /// </summary>
    public List<Product> Products { get; set; } = null!;
    /// <summary>
    /// EnabledProducts has only a constructor that takes all thirteen flags, so it cannot be
    /// created empty.
    /// </summary>
    public EnabledProducts EnabledProducts { get; set; } = null!;
    public bool AisViaWebForm { get; set; }
    public bool PisViaWebForm { get; set; }
    public bool PisStandaloneViaWebForm { get; set; }
    public bool BetaBanksEnabled { get; set; }
    public bool CategoryRestrictionsEnabled { get; set; }
    public bool BusinessBanksEnabled { get; set; }
    public List<CategoryDto> CategoryRestrictions { get; set; } = null!;
    public List<AccountType> AccountTypeRestrictions { get; set; } = null!;
    public List<string> CorsAllowedOrigins { get; set; } = null!;
    public string UserNotificationCallbackUrl { get; set; } = null!;
    public string UserSynchronizationCallbackUrl { get; set; } = null!;
    public string FinTSProductRegistrationNumber { get; set; } = null!;
}
