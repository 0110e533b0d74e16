/*
 * Runs IBAN-name checks against the KYC service. The contract request's checks are converted into
 * the generated model and sent in one create call. The Created payload is then mapped into an
 * IIbanNameCheckResponse that carries the request id. The generated API object is built lazily on
 * the "zaldatec-kyc" named client and kept for the lifetime of the service instance.
 */
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Contracts.Specs.Services;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Mapping;
using io.zaldatec.common.Client;
using io.zaldatec.kyc.Api;
using io.zaldatec.kyc.Model;
using Microsoft.Extensions.Logging;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace obletec.zaldaTec.Services;

public class IdentService : IIdentService
{
    /// <summary>
    /// Null until the first check; afterwards reused, together with the token provider fetched when
    /// it was created.
    /// </summary>
    private IBANNameCheckApi? _defaultApi;
    private readonly ILoggerFactory _loggerFactory;
    private readonly HttpClient _httpClient;
    private readonly JsonSerializerOptionsProvider _jsonOptionsProvider;
    private readonly ILogger<IdentService> _logger;
    private readonly ITokenProviderCache _tokenCache;

    public IdentService(ILoggerFactory loggerFactory, IHttpClientFactory httpClientFactory,
        ITokenProviderCache tokenCache, JsonSerializerOptionsProvider jsonOptionsProvider)
    {
        _loggerFactory = loggerFactory;
        _logger = _loggerFactory.CreateLogger<IdentService>();
        _jsonOptionsProvider = jsonOptionsProvider;
        // Uses the "zaldatec-kyc" named client, not the "zaldatec" one the other services use.
        _httpClient = httpClientFactory.CreateClient("zaldatec-kyc");
        _tokenCache = tokenCache;
    }
    
    private AutoRefreshTokenProvider GetDefaultTokenProvider()
    {
        return _tokenCache.GetOrCreateForDefaultClient();
    }

    /// <summary>
    /// The right side of ??= runs only while the field is null, so the token-provider lookup and
    /// API construction happen once per service instance.
    /// </summary>
    private IBANNameCheckApi GetIBANNameCheckApiToken()
    {
        _defaultApi ??= new IBANNameCheckApi(_loggerFactory.CreateLogger<IBANNameCheckApi>(), _loggerFactory, _httpClient, _jsonOptionsProvider,
            new IBANNameCheckApiEvents(),
            GetDefaultTokenProvider());

        return _defaultApi;
    }
    
    /// <summary>
    /// The parameter is the contract type; the unqualified IbanNameCheckRequest inside the lambda
    /// is the generated kyc model, built once per check, with a null or empty Bic left unset.
    /// </summary>
    public async Task<IIbanNameCheckResponse> CheckIbanNameAsync(Contracts.Requests.IbanNameCheckRequest request, CancellationToken token = default)
    {
        var api = GetIBANNameCheckApiToken();
        var r = await api.CreateIbanNameCheckAsync(
            new IbanNameCheckCreateParams(
                request.Checks.Select(c => new IbanNameCheckRequest(c.CheckReference, c.Name, c.Iban, string.IsNullOrEmpty(c.Bic) ? default : new Option<string>(c.Bic))).ToList(),
                request.CustomerReference), token);
        r?.ThrowOnError();

        var requestId = r?.GetXRequestId();
        var response = r?.Created();

        // A null response or missing Created content yields Success = false while keeping the
        // request id.
        if (response == null)
        {
            return new IbanNameCheckResponse(requestId) { Success = false };
        }

        return response.ToIbanNameCheckResponse(requestId);
    }
}
