/*
 * Declares the token contract: obtaining a token from a grant type and client credentials, and
 * revoking a token. Each is an Async and OrDefaultAsync pair with identical signatures.
 */
namespace io.zaldatec.access.Api;

using System.Threading;
using System.Threading.Tasks;
using io.zaldatec.common.Api;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

public interface IAuthorizationApi : IApi
{
    AuthorizationApiEvents Events { get; }

    /// <summary>
    /// grantType, clientId and clientSecret are required plain strings. xRequestId comes fourth,
    /// ahead of refreshToken, username and password, so positional callers can easily shift a value
    /// into the wrong slot; named arguments avoid that.
    /// </summary>
    Task<IGetTokenApiResponse> GetTokenAsync(string grantType, string clientId, string clientSecret, Option<string?> xRequestId = default, Option<string?> refreshToken = default, Option<string?> username = default, Option<string?> password = default, CancellationToken cancellationToken = default);
    Task<IGetTokenApiResponse> GetTokenOrDefaultAsync(string grantType, string clientId, string clientSecret, Option<string?> xRequestId = default, Option<string?> refreshToken = default, Option<string?> username = default, Option<string?> password = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// token is the only required argument, and xRequestId again precedes the optional
    /// tokenTypeHint.
    /// </summary>
    Task<IRevokeTokenApiResponse> RevokeTokenAsync(string token, Option<string?> xRequestId = default, Option<string?> tokenTypeHint = default, CancellationToken cancellationToken = default);
    Task<IRevokeTokenApiResponse> RevokeTokenOrDefaultAsync(string token, Option<string?> xRequestId = default, Option<string?> tokenTypeHint = default, CancellationToken cancellationToken = default);
}
