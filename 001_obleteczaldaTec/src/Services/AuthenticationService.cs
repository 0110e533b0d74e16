/*
 * Obtains OAuth tokens from the zaldatec access API through three grants: client credentials,
 * resource-owner password and refresh token. Each public method builds a new AuthorizationApi over
 * the shared named HttpClient and JSON options. It calls the token endpoint with positional Option
 * arguments and copies the returned access token's fields into an OAuthResponse. Both credential
 * grants go through one private method that throws when no token comes back, while the refresh
 * path returns null instead. No state is kept between calls beyond the injected dependencies.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Authentication;
using io.zaldatec.access.Api;
using io.zaldatec.common.Client;
using Microsoft.Extensions.Logging;

namespace obletec.zaldaTec.Services
{
    public class AuthenticationService
    {
        /// <summary>
        /// Kept so that each per-call API instance can get its own logger and logger factory.
        /// </summary>
        private readonly ILoggerFactory _loggerFactory;
        private readonly HttpClient _httpClient;
        private readonly JsonSerializerOptionsProvider _jsonOptionsProvider;
        private readonly ILogger<AuthenticationService> _logger;

        public AuthenticationService(
            ILoggerFactory loggerFactory, 
            IHttpClientFactory httpClientFactory,
            JsonSerializerOptionsProvider jsonOptionsProvider)
        {
            // httpClientFactory has no guard like the other two arguments, so a null factory fails
            // at CreateClient with a NullReferenceException.
            _loggerFactory = loggerFactory ?? throw new ArgumentNullException(nameof(loggerFactory));
            // Uses the same "zaldatec" named client as BankService, so both share whatever that
            // registration configures.
            _httpClient = httpClientFactory.CreateClient("zaldatec");
            _jsonOptionsProvider = jsonOptionsProvider ?? throw new ArgumentNullException(nameof(jsonOptionsProvider));
            _logger = loggerFactory.CreateLogger<AuthenticationService>();
        }

        // 1) Client Credentials / Password Grant
        private async Task<IOAuthResponse> GetTokenAsync(
            string clientId, string clientSecret, string grantType = "client_credentials", 
            string username = null, string password = null, CancellationToken token = default)
        {
            // A new API object is built on every call and reuses the single injected HttpClient.
            var authApi = new AuthorizationApi(
                _loggerFactory.CreateLogger<AuthorizationApi>(),
                _loggerFactory, 
                _httpClient, 
                _jsonOptionsProvider, new AuthorizationApiEvents(), new StaticTokenProvider("")
            );

            // Build request
            IGetTokenApiResponse response;

            // Only username selects the mode. A non-null username sends both username and password
            // wrapped in Options, even when the password is null.
            if (username == null)
            {
                _logger.LogDebug("Mode: Admin/Default Client");
                // Standard Client/Client-Secret only
                response = await authApi.GetTokenAsync(
                    grantType, clientId, clientSecret, 
                    Option<string>.None(), Option<string>.None(), Option<string>.None(), Option<string>.None(),
                    token);
            }
            else
            {
                _logger.LogDebug("Mode: User");
                response = await authApi.GetTokenAsync(
                    grantType, clientId, clientSecret, 
                    Option<string>.None(), Option<string>.None(), 
                    new Option<string>(username), new Option<string>(password),
                    token);
            }

            // When response is null this is skipped, the cast below yields null, and the method
            // throws UnauthorizedAccessException. A response that does not implement
            // IOk<AccessToken> fails the cast with InvalidCastException.
            response?.ThrowOnError();
            var v = ((IOk<io.zaldatec.access.Model.AccessToken>)response)?.Ok();            
            if (v is null)
                throw new UnauthorizedAccessException();

            return new OAuthResponse {
                ExpiresIn = v.ExpiresIn,

                RefreshToken = v.RefreshToken,

                Scope = v.Scope,

                Token = v.Token,

                TokenType = v.TokenType
            };
        }

        public Task<IOAuthResponse> GetTokenAsync(
            string clientId, string clientSecret, CancellationToken token = default)
        {
            // Passing a null username forces the client-only branch of the shared method.
            return GetTokenAsync(clientId, clientSecret, "client_credentials", null, null, token);
        }

        public Task<IOAuthResponse> GetUserTokenAsync(
            string userId, string userPassword, string clientId, string clientSecret, CancellationToken token = default)
        {
            // If userId is null, the shared method takes the client-only branch but still sends
            // the "password" grant type.
            return GetTokenAsync(clientId, clientSecret, "password", userId, userPassword, token);
        }

        // 3) Refresh Logic
        public async Task<IOAuthResponse> RefreshTokenAsync(string clientId, string clientSecret, string refreshToken,
            CancellationToken token = default)
        {
            var authApi = new AuthorizationApi(
                _loggerFactory.CreateLogger<AuthorizationApi>(),
                _loggerFactory, 
                _httpClient, 
                _jsonOptionsProvider, new io.zaldatec.access.Api.AuthorizationApiEvents(),
                new StaticTokenProvider("")
            );

            _logger.LogDebug("Refreshing Token via refresh_token grant...");
            // The refresh token goes in the fifth optional slot, which both credential grants
            // leave as None.
            var response = await authApi.GetTokenAsync("refresh_token", clientId, clientSecret, 
                Option<string>.None(), new Option<string>(refreshToken), Option<string>.None(), Option<string>.None(), token);

            // A null result means the refresh token was not accepted; the caller then falls back
            // to a full credentials grant.
            var ok = response.Ok();
            // Unlike the credential grants, ThrowOnError is not called here, so an empty result
            // becomes a null return rather than an exception.
            if (ok is null)
            {
                _logger.LogWarning("Refresh Token invalid or expired.");
                return null;
            }

            return new OAuthResponse {
                ExpiresIn = ok.ExpiresIn,

                RefreshToken = ok.RefreshToken,

                Scope = ok.Scope,

                Token = ok.Token,

                TokenType = ok.TokenType
            };
        }
    }
}
