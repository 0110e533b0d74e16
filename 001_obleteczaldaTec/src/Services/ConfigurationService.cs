/*
 * Reads and updates the API client's configuration on the remote service. Each public method
 * builds a fresh ClientConfigurationApi on the "zaldatec" named HttpClient, authorised by the
 * default-client token provider from the shared token cache, and sends one call. Errors are raised
 * through ThrowOnError, and the OK payload is mapped into an IClientConfigurationResponse that
 * carries the request id read with GetXRequestId. When no OK payload is present, a response with
 * Success set to false is returned instead.
 */
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Specs.Services;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Mapping;
using io.zaldatec.access.Api;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using Microsoft.Extensions.Logging;
using System.Threading;
using System.Threading.Tasks;

namespace obletec.zaldaTec.Services;

public class ConfigurationService : IConfigurationService
{
    private readonly ILoggerFactory _loggerFactory;
    private readonly HttpClient _httpClient;
    private readonly JsonSerializerOptionsProvider _jsonOptionsProvider;
    private readonly ITokenProviderCache _tokenCache;
    private readonly ILogger<ConfigurationService> _logger;

    public ConfigurationService(ILoggerFactory loggerFactory, IHttpClientFactory httpClientFactory,
        JsonSerializerOptionsProvider jsonOptionsProvider, ITokenProviderCache tokenCache)
    {
        _loggerFactory = loggerFactory;
        _logger = _loggerFactory.CreateLogger<ConfigurationService>();
        _jsonOptionsProvider = jsonOptionsProvider;
        _httpClient = httpClientFactory.CreateClient("zaldatec");
        _tokenCache = tokenCache;
    }
    
    /// <summary>
    /// The provider is fetched from the shared cache on every call instead of being stored in a
    /// field of this service.
    /// </summary>
    private AutoRefreshTokenProvider GetDefaultTokenProvider()
    {
        return _tokenCache.GetOrCreateForDefaultClient();
    }

    /// <summary>
    /// A new API object is created per call; only the HttpClient, JSON options and logger factory
    /// are reused across calls.
    /// </summary>
    private ClientConfigurationApi GetApiWithDefaultCredentials()
    {
        return new ClientConfigurationApi(_loggerFactory.CreateLogger<ClientConfigurationApi>(), _loggerFactory,
            _httpClient, _jsonOptionsProvider, new ClientConfigurationApiEvents(), GetDefaultTokenProvider());
    }

    public async Task<IClientConfigurationResponse> GetClientConfigurationAsync(CancellationToken token = default)
    {
        var api = GetApiWithDefaultCredentials();
        var response = await api.GetClientConfigurationAsync(cancellationToken: token);
        // ThrowOnError runs only when a response object exists; a null response falls through to
        // the Success = false branch below, because every later access is null-conditional.
        response?.ThrowOnError();

        var requestId = response?.GetXRequestId();
        var clientConfiguration = response?.Ok();

        // Covers both a null response and a response without OK content; the request id is still
        // passed on so the failed call can be traced.
        if (clientConfiguration == null)
        {
            return new ClientConfigurationResponse(requestId) { Success = false };
        }

        return clientConfiguration.ToClientConfigurationResponse(requestId);
    }

    public async Task<IClientConfigurationResponse> UpdateClientConfigurationAsync(ClientConfigurationRequest request,
        CancellationToken token = default)
    {
        var api = GetApiWithDefaultCredentials();
        // Each field is wrapped in an Option only when the request supplies it; otherwise default
        // leaves the Option unset, keeping omitted settings apart from supplied ones. For string
        // fields an empty value is treated like null, e.g. UserNotificationCallbackUrl = "" is
        // left unset rather than sent as an empty string.
        var response = await api.EditClientConfigurationAsync(
            new ClientConfigurationParams(
                !string.IsNullOrEmpty(request.UserNotificationCallbackUrl)
                    ? new Option<string>(request.UserNotificationCallbackUrl)
                    : default,
                !string.IsNullOrEmpty(request.UserSynchronizationCallbackUrl)
                    ? new Option<string>(request.UserSynchronizationCallbackUrl)
                    : default,
                request.RefreshTokensValidityPeriod != null
                    ? new Option<int?>(request.RefreshTokensValidityPeriod)
                    : default,
                request.UserAccessTokensValidityPeriod != null
                    ? new Option<int?>(request.UserAccessTokensValidityPeriod)
                    : default,
                request.ClientAccessTokensValidityPeriod != null
                    ? new Option<int?>(request.ClientAccessTokensValidityPeriod)
                    : default,
                !string.IsNullOrEmpty(request.FinTSProductRegistrationNumber)
                    ? new Option<string>(request.FinTSProductRegistrationNumber)
                    : default,
                request.BetaBanksEnabled != null ? new Option<bool?>(request.BetaBanksEnabled) : default,
                request.PreferredConsentType != null
                    ? new Option<PreferredConsentType?>((PreferredConsentType) request.PreferredConsentType)
                    : default,
                request.UserAutoVerificationEnabled != null
                    ? new Option<bool?>(request.UserAutoVerificationEnabled)
                    : default,
                request.BusinessBanksEnabled != null ? new Option<bool?>(request.BusinessBanksEnabled) : default
            ), default, default, token);

        // Same handling as the read path: an error response is raised here before anything is
        // mapped.
        response?.ThrowOnError();

        var requestId = response?.GetXRequestId();
        var clientConfiguration = response?.Ok();

        if (clientConfiguration == null)
        {
            return new ClientConfigurationResponse(requestId) { Success = false };
        }

        // The configuration returned by the edit call is mapped the same way as in
        // GetClientConfigurationAsync.
        return clientConfiguration.ToClientConfigurationResponse(requestId);
    }
}
