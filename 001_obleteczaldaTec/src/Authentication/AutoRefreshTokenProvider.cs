/*
 * Supplies OAuth access tokens to the shared client library and renews them before they lapse.
 * GetAsync lets one caller at a time through a one-slot semaphore, so a single caller fetches
 * while the rest wait and then get the stored token. An absent or expired token is first renewed
 * with the stored refresh token. If that returns null, the client ID and secret are exchanged for
 * a new token through AuthenticationService. SetToken updates the token, its expiry and the
 * refresh token together.
 */
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Services;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace obletec.zaldaTec.Authentication
{
    public class AutoRefreshTokenProvider : io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken>
    {
        readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        readonly string _clientId;
        readonly string _clientSecret;

        private string _refreshToken;
        private readonly ILoggerFactory _loggerFactory;
        private readonly AuthenticationService _authenticationService;
        private OAuthToken _currentToken;
        private DateTime _expiresAt;
        private readonly ILogger<AutoRefreshTokenProvider> _logger;

        public AutoRefreshTokenProvider() : base([new OAuthToken(string.Empty)])
        {

        }

        public AutoRefreshTokenProvider(ILoggerFactory loggerFactory, AuthenticationService authenticationService, string clientId, string clientSecret)
            : base([new OAuthToken(string.Empty)])
        {
            _loggerFactory = loggerFactory;
            _logger = loggerFactory.CreateLogger<AutoRefreshTokenProvider>();

            _clientId          = clientId;
            _clientSecret      = clientSecret;
            _authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));

        }

        public override async ValueTask<OAuthToken> GetAsync(string header, CancellationToken cancellation)
        {
            _logger.LogDebug("Getting Token...");

            // The wait sits before the try block, so a cancellation here propagates as-is and
            // finally never releases a slot it did not take.
            await _semaphore.WaitAsync(cancellation);

            try
            {
                // --- Token invalid? ---
                if (_currentToken == null || DateTime.UtcNow >= _expiresAt)
                {
                     IOAuthResponse accessToken = null;
                    // 1) Refresh Token
                    if (!string.IsNullOrEmpty(_refreshToken))
                    { 
                         // If this call throws rather than returning null, the catch below wraps
                         // the error and the client-credentials fallback is not tried.
                         accessToken = await _authenticationService.RefreshTokenAsync(_clientId, _clientSecret, _refreshToken, cancellation);

                        if (accessToken != null)
                        {
                            _logger.LogInformation("Token successfully renewed via Refresh Token.");
                            SetToken(accessToken);
                            return _currentToken;
                        }

                        _logger.LogWarning("Refresh Token invalid or expired. Falling back to normal flow.");
                    }

                    _logger.LogDebug("Mode: Admin/Client Credentials");
                    accessToken = await _authenticationService.GetTokenAsync(_clientId, _clientSecret, cancellation);
                    
                    SetToken(accessToken);
                }

                return _currentToken;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error while getting Token...");
                // Every failure inside the try, including a cancelled refresh or token request,
                // reaches callers wrapped in a plain Exception.
                throw new Exception("Error while getting Token.", ex);
            }
            finally
            {
                _semaphore.Release();
            }
        }

        private void SetToken(IOAuthResponse accessToken)
        {
            _logger.LogDebug("Setting new Token...");
            _currentToken = new OAuthToken(accessToken.Token);
            
            // Buffer of 60 seconds before token expires:
            _expiresAt = DateTime.UtcNow.AddSeconds(accessToken.ExpiresIn - 60);
            // This is overwritten on every set, so a response without a refresh token turns off
            // the refresh path until a later response brings one.
            _refreshToken = accessToken.RefreshToken;
        }
    }
}
