/*
 * Forwards a mock batch update to the mocks-and-tests API. The call is authorised with the access
 * token carried in the request itself, not the shared default-client token. The request is mapped
 * to generated parameters, sent once, and the outcome reported as a boolean.
 */
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Specs.Services;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Mapping;
using obletec.zaldaTec.Options;
using io.zaldatec.access.Api;
using io.zaldatec.common.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Threading;
using System.Threading.Tasks;

namespace obletec.zaldaTec.Services;

public class MockupService : IMockupService
{
    private readonly ILoggerFactory _loggerFactory;
    private readonly HttpClient _httpClient;
    private readonly JsonSerializerOptionsProvider _jsonOptionsProvider;
    private readonly ITokenProviderCache _tokenCache;

    public MockupService(ILoggerFactory loggerFactory, IHttpClientFactory httpClientFactory,
        JsonSerializerOptionsProvider jsonOptionsProvider, IOptions<ZaldaTecOptions> options, ITokenProviderCache tokenCache)
    {
        _loggerFactory = loggerFactory;
        _jsonOptionsProvider = jsonOptionsProvider;
        _httpClient = httpClientFactory.CreateClient("zaldatec");
        _tokenCache = tokenCache;
    }

    /// <summary>
    /// A StaticTokenProvider wraps the caller's token as given; a new API object is made per call,
    /// so tokens from different requests are not mixed.
    /// </summary>
    private MocksAndTestsApi GetApiWithUserToken(string accessToken)
    {
        return new MocksAndTestsApi(_loggerFactory.CreateLogger<MocksAndTestsApi>(), _loggerFactory, _httpClient, _jsonOptionsProvider, new MocksAndTestsApiEvents(), new StaticTokenProvider(accessToken));
    }

    public async Task<bool> MockBatchUpdateAsync(MockBatchUpdateRequest request, CancellationToken token = default)
    {
        var api = GetApiWithUserToken(request.AuthToken);
        var serviceRequest = request.ToMockBatchUpdateParams();
        var response = await api.MockBatchUpdateAsync(serviceRequest, cancellationToken: token);
        // Errors surface through ThrowOnError before the IsOk flag is read and returned.
        response?.ThrowOnError();
        return response!.IsOk;
    }
}
