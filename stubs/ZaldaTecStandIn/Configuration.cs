// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves GET/PATCH /api/v2/clientConfiguration.
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ZaldaTecStandIn;

public sealed partial class State
{
    ClientConfiguration? _clientConfiguration;

    /// <summary>
    /// The default client's configuration, made on first use with the stand-in's token lifetime;
    /// the callback URLs are unset until the client sets them.
    /// </summary>
    public ClientConfiguration ClientConfiguration => _clientConfiguration ??= new(
        pfmServicesEnabled: true, isAutomaticBatchUpdateEnabled: false, isDevelopmentModeEnabled: true, isNonEuroAccountsSupported: false,
        nonEuroAccountHandling: NonEuroAccountHandling.SKIPIMPORT, isAutoCategorizationEnabled: false, mandatorLicense: MandatorLicense.FULLYLICENSED,
        preferredConsentType: PreferredConsentType.RECURRING, refreshTokensValidityPeriod: _tokenLifetimeSeconds * 24,
        userAccessTokensValidityPeriod: _tokenLifetimeSeconds, clientAccessTokensValidityPeriod: _tokenLifetimeSeconds, maxUserLoginAttempts: 5,
        transactionImportLimitation: 365, isUserAutoVerificationEnabled: false, isMandatorAdmin: false, isWebScrapingEnabled: false, aisEnabled: true,
        paymentsEnabled: true, isStandalonePaymentsEnabled: true, availableBankGroups: [], products: [Product.ACCESS, Product.WEB_FORM, Product.GIRO_IDENT],
        enabledProducts: new EnabledProducts(true, true, false, false, true, false, false, false, false, false, false, false, false),
        aisViaWebForm: true, pisViaWebForm: true, pisStandaloneViaWebForm: true, betaBanksEnabled: false, categoryRestrictionsEnabled: false,
        businessBanksEnabled: false, categoryRestrictions: [], accountTypeRestrictions: [], corsAllowedOrigins: []);
}

public static partial class StandIn
{
    /// <summary>
    /// The default client's configuration: read it, or change the fields sent.
    /// </summary>
    static void MapConfiguration(WebApplication app, State state)
    {
        app.MapGet("/api/v2/clientConfiguration", (HttpContext context) =>
            state.With(context, "client", grant => state.Ok(state.ClientConfiguration)));

        app.MapPatch("/api/v2/clientConfiguration", async (HttpContext context) =>
        {
            var body = await Body<ClientConfigurationParams>(context, state);
            return state.With(context, "client", grant =>
            {
                var configuration = state.ClientConfiguration;
                if (body.UserNotificationCallbackUrlOption.IsSet)
                    configuration.UserNotificationCallbackUrl = body.UserNotificationCallbackUrl!;
                if (body.UserSynchronizationCallbackUrlOption.IsSet)
                    configuration.UserSynchronizationCallbackUrl = body.UserSynchronizationCallbackUrl!;
                if (body.FinTSProductRegistrationNumberOption.IsSet)
                    configuration.FinTSProductRegistrationNumber = body.FinTSProductRegistrationNumber!;
                configuration.RefreshTokensValidityPeriod = body.RefreshTokensValidityPeriod ?? configuration.RefreshTokensValidityPeriod;
                configuration.UserAccessTokensValidityPeriod = body.UserAccessTokensValidityPeriod ?? configuration.UserAccessTokensValidityPeriod;
                configuration.ClientAccessTokensValidityPeriod = body.ClientAccessTokensValidityPeriod ?? configuration.ClientAccessTokensValidityPeriod;
                configuration.BetaBanksEnabled = body.BetaBanksEnabled ?? configuration.BetaBanksEnabled;
                configuration.PreferredConsentType = body.PreferredConsentType ?? configuration.PreferredConsentType;
                configuration.IsUserAutoVerificationEnabled = body.UserAutoVerificationEnabled ?? configuration.IsUserAutoVerificationEnabled;
                configuration.BusinessBanksEnabled = body.BusinessBanksEnabled ?? configuration.BusinessBanksEnabled;
                return state.Ok(configuration);
            });
        });
    }
}
