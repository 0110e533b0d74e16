/*
 * Carries optional client settings on top of the inherited auth token, and every setting is
 * nullable, so a caller can fill any subset of them. ToString writes one labelled line per setting
 * for logging.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Requests;

public class ClientConfigurationRequest : AccessUserRequest, IClientConfigurationRequest
{
    public PreferredConsentType? PreferredConsentType { get; set; }

    public string? UserNotificationCallbackUrl { get; set; }

    public string? UserSynchronizationCallbackUrl { get; set; }

    /// <summary>
    /// Validity periods are plain nullable integers, and no range or unit is checked here.
    /// </summary>
    public int? RefreshTokensValidityPeriod { get; set; }

    public int? UserAccessTokensValidityPeriod { get; set; }

    public int? ClientAccessTokensValidityPeriod { get; set; }

    public string? FinTSProductRegistrationNumber { get; set; }

    public bool? BetaBanksEnabled { get; set; }

    public bool? UserAutoVerificationEnabled { get; set; }

    public bool? BusinessBanksEnabled { get; set; }

    /// <summary>
    /// Prints all ten settings but not the inherited AuthToken. A null value leaves the label with
    /// nothing after it, so a null RefreshTokensValidityPeriod gives "RefreshTokensValidityPeriod:
    /// ", and true prints as True.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // The header reads ClientConfigurationParams rather than the type name, so log searches
        // must use that label.
        sb.Append("class ClientConfigurationParams {\n");
        sb.Append("  UserNotificationCallbackUrl: ").Append(UserNotificationCallbackUrl).Append('\n');
        sb.Append("  UserSynchronizationCallbackUrl: ").Append(UserSynchronizationCallbackUrl).Append('\n');
        sb.Append("  RefreshTokensValidityPeriod: ").Append(RefreshTokensValidityPeriod).Append('\n');
        sb.Append("  UserAccessTokensValidityPeriod: ").Append(UserAccessTokensValidityPeriod).Append('\n');
        sb.Append("  ClientAccessTokensValidityPeriod: ").Append(ClientAccessTokensValidityPeriod)
            .Append('\n');
        sb.Append("  FinTSProductRegistrationNumber: ").Append(FinTSProductRegistrationNumber)
            .Append('\n');
        sb.Append("  BetaBanksEnabled: ").Append(BetaBanksEnabled).Append('\n');
        sb.Append("  PreferredConsentType: ").Append(PreferredConsentType).Append('\n');
        sb.Append("  UserAutoVerificationEnabled: ").Append(UserAutoVerificationEnabled).Append('\n');
        sb.Append("  BusinessBanksEnabled: ").Append(BusinessBanksEnabled).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }
}
