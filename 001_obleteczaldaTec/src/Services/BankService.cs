/*
 * Reads bank data from the zaldatec banks API on behalf of a caller-supplied access token. Each
 * request builds a new BanksApi whose token provider holds that request's AuthToken and sends the
 * call over the shared named HttpClient. The successful payload is then mapped to a response
 * contract tagged with the server's request id. When no payload is returned, a response with
 * Success set to false is produced instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Mapping;
using io.zaldatec.access.Api;
using io.zaldatec.common.Client;
using Microsoft.Extensions.Logging;

namespace obletec.zaldaTec.Services
{
    public class BankService     
    {
        private readonly ILoggerFactory               _loggerFactory;
        private readonly HttpClient                   _httpClient;
        private readonly JsonSerializerOptionsProvider _jsonOptionsProvider;

        /// <summary>
        /// Unlike AuthenticationService, none of the arguments is checked for null here.
        /// </summary>
        public BankService(ILoggerFactory loggerFactory, IHttpClientFactory httpClientFactory, JsonSerializerOptionsProvider jsonOptionsProvider)
        {
            _loggerFactory       = loggerFactory;
            _jsonOptionsProvider = jsonOptionsProvider;
            _httpClient          = httpClientFactory.CreateClient("zaldatec");
        }

        /// <summary>
        /// The token is fixed per API instance, so one instance must not be shared across requests
        /// with different AuthToken values.
        /// </summary>
        private BanksApi GetApiWithUserToken(string accessToken)
        {
            return new BanksApi(
                    _loggerFactory.CreateLogger<BanksApi>(),
                    _loggerFactory,
                    _httpClient, 
                    _jsonOptionsProvider, new BanksApiEvents(),
                    new StaticTokenProvider(accessToken)
                );
        }
        
        public async Task<IGetBankResponse> GetBankAsync(GetBankRequest request, CancellationToken token = default)
        {
            var api = GetApiWithUserToken(request.AuthToken);
            
            var response = await api.GetBankOrDefaultAsync(request.Id, Option<string>.None(), token);

            // A null response skips this call; requestId and item then become null, and the method
            // returns a failed response with a null request id.
            response?.ThrowOnError();

            var requestId = response?.GetXRequestId();

            var item = response?.Ok();

            if (item is null)
                return new GetBankResponse(requestId) {Success = false};

            // The request id is read before Ok(), so both the success and failure responses carry
            // it.
            return await item.ToGetBankResponseAsync(requestId, true);
        }

        public async Task<IGetBanksResponse> GetBanksAsync(GetBanksRequest request, CancellationToken token = default)
        {
            var api = GetApiWithUserToken(request.AuthToken);
            
            // Each filter becomes an Option only when present. Lists are sent even when empty, for
            // example Ids = [] yields Some(empty list), whereas Search = "" is treated as absent
            // because of IsNullOrEmpty. Page and PerPage pass None when null.
            var response = await api.GetAndSearchAllBanksOrDefaultAsync(request.Ids is not null ? new Option<List<long>>(request.Ids) : Option<List<long>>.None(), !string.IsNullOrEmpty(request.Search) ? new Option<string>(request.Search) : Option<string>.None(), request.SupportedBankingInterfaces is not null ? new Option<List<string>>(request.SupportedBankingInterfaces) : Option<List<string>>.None(),
                request.Location is not null ? new Option<List<string>>(request.Location) : Option<List<string>>.None(), request.TppAuthenticationGroupIds is not null ? new Option<List<long>>(request.TppAuthenticationGroupIds) : Option<List<long>>.None(), request.BankGroupIds is not null ? new Option<List<long>>(request.BankGroupIds) : Option<List<long>>.None(), request.IsTestBank != null ? new Option<bool>(request.IsTestBank.Value) : Option<bool>.None(),
                request.Page != null ? new Option<int>(request.Page.Value) : Option<int>.None(), request.PerPage != null ? new Option<int>(request.PerPage.Value) : Option<int>.None(), request.Order is not null ? new Option<List<string>>(request.Order) : Option<List<string>>.None(), Option<string>.None(), token);

            response?.ThrowOnError();

            var requestId = response?.GetXRequestId();

            var item = response?.Ok();

            // The same null handling as GetBankAsync applies: a missing response or payload
            // returns Success = false rather than throwing.
            if (item is null)
                return new GetBanksResponse(requestId){Success = false};

            return item.ToGetBanksResponse(requestId);
        }
    }
}
