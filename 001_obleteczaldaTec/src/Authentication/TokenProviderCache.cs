/*
 * Keeps one AutoRefreshTokenProvider per token scope, so callers of the same scope share its
 * cached token and refresh state. Scopes are matched by CacheKey, so two scope objects with the
 * same name hit the same entry. The admin and default-client methods build their provider on first
 * use from the matching credentials in ZaldaTecOptions. RevokeAsync takes an existing provider and
 * posts its current access token to the revoke endpoint. On success it drops the provider from the
 * cache, so the next request for that scope builds a fresh one.
 */
using obletec.zaldaTec.Options;
using obletec.zaldaTec.Services;
using io.zaldatec.common.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace obletec.zaldaTec.Authentication
{
    public interface ITokenProviderCache
    {
        //Single token provider for admin user:
        AutoRefreshTokenProvider GetOrCreateForAdmin();

        //Single token provider for default client:
        AutoRefreshTokenProvider GetOrCreateForDefaultClient();
        Task RevokeAsync(TokenScope scope);
    }

    public class TokenProviderCache : ITokenProviderCache
    {
        private readonly ILoggerFactory _loggerFactory;
        private readonly ILogger _logger;
        private readonly HttpClient _httpClient;
        private readonly JsonSerializerOptionsProvider _jsonOptionsProvider;
        private readonly ZaldaTecOptions _apiOptions;
        private readonly AuthenticationService _authenticationService;
        /// <summary>
        /// Under concurrent first calls GetOrAdd may run the factory more than once, but only one
        /// provider is stored and returned to all callers.
        /// </summary>
        private readonly ConcurrentDictionary<TokenScope, AutoRefreshTokenProvider> _cache = new();

        public TokenProviderCache(
            ILoggerFactory loggerFactory,
            IHttpClientFactory httpClientFactory,
            JsonSerializerOptionsProvider jsonOptionsProvider, 
            IOptions<ZaldaTecOptions> apiOptions,
            AuthenticationService authenticationService)
        {
            _loggerFactory = loggerFactory;
            _logger = loggerFactory.CreateLogger<TokenProviderCache>();
            // Created once and kept for the cache's lifetime. The named client's base address
            // makes the relative revoke path below resolve against the configured BaseUrl.
            _httpClient = httpClientFactory.CreateClient("zaldatec");
            _jsonOptionsProvider = jsonOptionsProvider;
            _apiOptions = apiOptions.Value;
            _authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
        }

        public AutoRefreshTokenProvider GetOrCreateForAdmin()
        {
            var scope = TokenScope.Admin;
            return _cache.GetOrAdd(scope, _ =>
            { 
                return new AutoRefreshTokenProvider(_loggerFactory, _authenticationService, _apiOptions.Admin.ClientId, _apiOptions.Admin.ClientSecret);
            });
        }

        public AutoRefreshTokenProvider GetOrCreateForDefaultClient()
        {
            var scope = TokenScope.DefaultClient;
            return _cache.GetOrAdd(scope, _ =>
            {
                return new AutoRefreshTokenProvider(_loggerFactory, _authenticationService, _apiOptions.Client.ClientId, _apiOptions.Client.ClientSecret);
            });
        }

        public async Task RevokeAsync(TokenScope scope)
        {
            // A scope that was never requested has no token to revoke, so nothing is sent.
            if (!_cache.TryGetValue(scope, out var providerScoped))
                return;

            if (!scope.SupportsRevoke)
            {
                _logger.LogInformation("Revoke skipped for scope {Scope} (not supported).", scope);
                return;
            }

            // If the stored token has expired, this call fetches a new one first, and that new
            // token is the one that gets revoked.
            var tokenScoped = await providerScoped.GetAsync(string.Empty, CancellationToken.None);

            // The throwaway request only serves to read the token's value back from its
            // Authorization header parameter.
            var requestMessage = new HttpRequestMessage();
            tokenScoped.UseInHeader(requestMessage, "Authorization");
            var tokenValue = requestMessage.Headers.Authorization?.Parameter;

            if (string.IsNullOrWhiteSpace(tokenValue))
                return;

            (string clientId, string clientSecret) = GetClientCredentials(scope);

            var content = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "token", tokenValue },
                { "token_type_hint", "access_token" },
                { "client_id", clientId },
                { "client_secret", clientSecret }
            });

            var response = await _httpClient.PostAsync("/api/v2/oauth/revoke", content);

            if (response.IsSuccessStatusCode)
            {
                // Removing the provider discards its token and refresh token, and a later
                // GetOrCreate call for this scope creates a new provider.
                _cache.TryRemove(scope, out _);

                _logger.LogInformation("Token successfully revoked for scope {Scope}", scope);
            }
            else
            {
                // On a failed revoke the provider stays cached, and the response body is only
                // logged, not thrown.
                var body = await response.Content.ReadAsStringAsync();

                _logger.LogWarning("Revoke failed for scope {Scope}: {Body}", scope, body);
            }
        }

        private (string clientId, string clientSecret) GetClientCredentials(TokenScope scope)
        {
            if (scope is ClientTokenScope clientTokenScope)
            {
                // Only the names "admin" and "default" map to credentials. Any other name, or a
                // scope that is not a ClientTokenScope, throws InvalidOperationException.
                return clientTokenScope.Name switch
                {
                    "admin" => (_apiOptions.Admin.ClientId, _apiOptions.Admin.ClientSecret),
                    "default" => (_apiOptions.Client.ClientId, _apiOptions.Client.ClientSecret),
                   _ => throw new InvalidOperationException($"Unknown scope for credentials: {scope}")
                };
            }

            throw new InvalidOperationException($"Unknown scope for credentials: {scope}");
        }
        
    }
}
