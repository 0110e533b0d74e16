/*
 * Builds a fresh StandingOrdersApi for each call from the caller's access token and the shared
 * HttpClient, then queries either the standing orders or the bank-side standing orders. Both
 * methods follow the same order: send the request, let ThrowOnError act on the reply, read the
 * X-Request-Id, then map the Ok payload to an app response. When the result or its Ok payload is
 * null, a response with Success false is returned instead, still carrying whatever request id was
 * read.
 */
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Mapping;
using io.zaldatec.access.Api;
using io.zaldatec.common.Client;
using Microsoft.Extensions.Logging;

namespace obletec.zaldaTec.Services
{
    /// <summary>
    /// Wraps the zaldaTec Access standing-order endpoints for one user, turning provider replies into
    /// app responses that carry the request id.
    /// </summary>
    public class StandingOrderService
    {
        private readonly ILoggerFactory _loggerFactory;
        private readonly HttpClient _httpClient;
        private readonly JsonSerializerOptionsProvider _jsonOptionsProvider;
        private readonly ILogger<StandingOrderService> _logger;

        public StandingOrderService(ILoggerFactory loggerFactory, IHttpClientFactory httpClientFactory, JsonSerializerOptionsProvider jsonOptionsProvider)
        {
            _loggerFactory = loggerFactory;
            _logger = _loggerFactory.CreateLogger<StandingOrderService>();
            _jsonOptionsProvider = jsonOptionsProvider;
            // Built once per service from the named "zaldatec" client; every per-call
            // StandingOrdersApi shares it.
            _httpClient = httpClientFactory.CreateClient("zaldatec");
        }

        /// <summary>
        /// A new client is made per call and the token is fixed inside a StaticTokenProvider, so
        /// each instance is tied to the user whose token built it; only the HttpClient and JSON
        /// options are shared between calls.
        /// </summary>
        private StandingOrdersApi GetApiWithUserCredentials(string accessToken)
        {
            return new StandingOrdersApi(
                _loggerFactory.CreateLogger<StandingOrdersApi>(),
                _loggerFactory,
                _httpClient,
                _jsonOptionsProvider,
                new StandingOrdersApiEvents(),
                new StaticTokenProvider(accessToken)
            );
        }

        public async Task<IGetStandingOrdersResponse> GetStandingOrdersAsync(
            GetStandingOrdersRequest request,
            CancellationToken token = default)
        {
            var api = GetApiWithUserCredentials(request.AuthToken);

            // Each filter is wrapped in an Option only when it carries a value; a null or empty
            // list and a null number both pass default, so an empty Ids list is treated the same
            // as no Ids at all. Each Status entry is passed as its ToString() text.
            var result = await api.GetStandingOrdersAsync(
                ids: request.Ids?.Count > 0 ? new Option<List<long>>(request.Ids) : default,
                accountIds: request.AccountIds?.Count > 0 ? new Option<List<long>>(request.AccountIds) : default,
                minAmount: request.MinAmount.HasValue ? new Option<decimal>(request.MinAmount.Value) : default,
                maxAmount: request.MaxAmount.HasValue ? new Option<decimal>(request.MaxAmount.Value) : default,
                status: request.Status?.Count > 0
                    ? new Option<List<string>>(request.Status.Select(s => s.ToString()).ToList())
                    : default,
                page: request.Page.HasValue ? new Option<int>(request.Page.Value) : default,
                perPage: request.PerPage.HasValue ? new Option<int>(request.PerPage.Value) : default,
                order: request.Order?.Count > 0 ? new Option<List<string>>(request.Order) : default,
                cancellationToken: token);

            // Runs before the Ok payload is read, so an error reply is handled before any mapping;
            // a null result skips this call and leaves requestId null.
            result?.ThrowOnError();
            var requestId = result?.GetXRequestId();

            // A null payload, whether from a null result or from Ok() yielding nothing, gives a
            // failed response rather than an exception.
            var data = result?.Ok();
            return data is null
                ? new GetStandingOrdersResponse(requestId) { Success = false }
                : data.ToGetStandingOrdersResponse(requestId);
        }

        public async Task<IGetBankSideStandingOrdersResponse> GetBankSideStandingOrdersAsync(
            GetBankSideStandingOrdersRequest request,
            CancellationToken token = default)
        {
            var api = GetApiWithUserCredentials(request.AuthToken);

            // Same steps as GetStandingOrdersAsync but with only account, paging and order
            // filters; empty AccountIds or Order lists pass default, just like null ones.
            var result = await api.GetBankSideStandingOrdersAsync(
                accountIds: request.AccountIds?.Count > 0 ? new Option<List<long>>(request.AccountIds) : default,
                page: request.Page.HasValue ? new Option<int>(request.Page.Value) : default,
                perPage: request.PerPage.HasValue ? new Option<int>(request.PerPage.Value) : default,
                order: request.Order?.Count > 0 ? new Option<List<string>>(request.Order) : default,
                cancellationToken: token);

            result?.ThrowOnError();
            var requestId = result?.GetXRequestId();

            var data = result?.Ok();
            return data is null
                ? new GetBankSideStandingOrdersResponse(requestId) { Success = false }
                : data.ToGetBankSideStandingOrdersResponse(requestId);
        }
    }
}
