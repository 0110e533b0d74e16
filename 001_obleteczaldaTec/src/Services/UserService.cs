/*
 * Translates user-level requests into calls on the generated Access users and authorization
 * clients and maps their results into response contracts that carry the upstream request id. Each
 * public method builds the parameter objects and picks a client. That client is bound either to a
 * provider from the shared token cache or to a static provider wrapping the caller's access token.
 * The method then awaits the call and lets ThrowOnError raise for error responses before it reads
 * the payload. A null response or an empty payload becomes a response with Success false instead
 * of an exception. The password change alone takes two calls, a token request and then the
 * execution, both on one client.
 */
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Mapping;
using obletec.zaldaTec.Options;
using obletec.zaldaTec.Utils;
using io.zaldatec.access.Api;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Net.Http.Json;
using System.ComponentModel.DataAnnotations;

namespace obletec.zaldaTec.Services;

/// <summary>
/// Wraps the zaldaTec Access users and authorization endpoints. Calls authenticated as the client use
/// the shared token cache; calls acting for one end user use that user's access token.
/// </summary>
public class UserService
{
    /// <summary>
    /// Built lazily by GetApiWithDefaultCredentials and then reused for every later
    /// client-credential users call made through this instance. Clients built for one end user are
    /// never stored here.
    /// </summary>
    private UsersApi _defaultUsersApi ;
    private ILoggerFactory _loggerFactory;
    private HttpClient _httpClient;
    private JsonSerializerOptionsProvider _jsonOptionsProvider;
    private readonly ITokenProviderCache _tokenCache;
    private ZaldaTecOptions _apiOptions;
    private readonly ILogger<UserService> _logger;

    public UserService(
        ILoggerFactory loggerFactory,
        IHttpClientFactory httpClientFactory,
        JsonSerializerOptionsProvider jsonOptionsProvider,
        ITokenProviderCache tokenCache,
        IOptions<ZaldaTecOptions> apiOptions)
    {
        _loggerFactory = loggerFactory;
        _logger = loggerFactory.CreateLogger<UserService>();
        _jsonOptionsProvider = jsonOptionsProvider;
        // Every client built in this class shares this one named HttpClient. Only the token
        // provider differs between them.
        _httpClient = httpClientFactory.CreateClient("zaldatec");
        _tokenCache = tokenCache;
        _apiOptions = apiOptions.Value;
    }

    /// <summary>
    /// The provider comes from the shared cache, so token refresh state lives there and not in this
    /// service.
    /// </summary>
    private AutoRefreshTokenProvider GetDefaultTokenProvider() =>
        _tokenCache.GetOrCreateForDefaultClient();

    private UsersApi GetApiWithDefaultCredentials()
    {
        // On the first call the client is built with the default-client token provider. Later
        // calls return that same instance and provider.
        if (_defaultUsersApi is null)
        {
            _defaultUsersApi = new UsersApi(
                _loggerFactory.CreateLogger<UsersApi>(),
                _loggerFactory,
                _httpClient,
                _jsonOptionsProvider,
                new UsersApiEvents(),
                GetDefaultTokenProvider());
        }
        return _defaultUsersApi;
    }

    private UsersApi GetApiWithUserCredentials(string accessToken)
    {
        // A new client is built on each call because the access token is fixed into a
        // StaticTokenProvider and belongs to a single end user.
        return new UsersApi(
            _loggerFactory.CreateLogger<UsersApi>(),
            _loggerFactory,
            _httpClient,
            _jsonOptionsProvider,
            new UsersApiEvents(),
            new StaticTokenProvider(accessToken));
    }

    private AuthorizationApi GetAuthorizationApiWithDefaultCredentials()
    {
        // Uses the cache's admin provider, not the default-client provider that the users calls
        // use. A fresh client is built on each call.
        return new AuthorizationApi(
            _loggerFactory.CreateLogger<AuthorizationApi>(),
            _loggerFactory,
            _httpClient,
            _jsonOptionsProvider,
            new AuthorizationApiEvents(),
            _tokenCache.GetOrCreateForAdmin());
    }

    private AuthorizationApi GetAuthorizationApiWithUserCredentials(string accessToken)
    {
        return new AuthorizationApi(
            _loggerFactory.CreateLogger<AuthorizationApi>(),
            _loggerFactory,
            _httpClient,
            _jsonOptionsProvider,
            new AuthorizationApiEvents(),
            new StaticTokenProvider(accessToken));
    }

    public async Task<ICreateUserResponse> CreateUserAsync(
        ICreateUserRequest request,
        CancellationToken token = default)
    {
        // Each request value is wrapped in an Option and passed in the order the UserCreateParams
        // constructor takes them.
        var userCreateParams = new UserCreateParams(
            new(request.Id),
            new(request.Password),
            new(request.Email),
            new(request.Phone),
            new(request.IsAutoUpdateEnabled));

        var response = await GetApiWithDefaultCredentials().CreateUserOrDefaultAsync(userCreateParams, cancellationToken: token);
        // ThrowOnError raises for error responses before any payload is read. After it, the null
        // check below only catches a null response or a response whose Created() yields nothing.
        response?.ThrowOnError();
        var requestId = response?.GetXRequestId();

        var user = response?.Created();
        if (user is null)
        {
            // requestId is null here when the response itself was null, because every read above
            // uses the null-conditional operator.
            return new CreateUserResponse(requestId) { Success = false, ErrorMessage = "Cannot create User" };
        }

        return user.ToCreateUserResponse(requestId);
    }

    public async Task<IGetAuthorizedUserResponse> GetAuthorizedUserAsync(GetAuthorizedUserRequest request, CancellationToken token = default)
    {
        // No user id is sent. The result is whichever user the supplied access token authorizes.
        var response = await GetApiWithUserCredentials(request.AuthToken).GetAuthorizedUserAsync(cancellationToken: token);
        response?.ThrowOnError();

        var requestId = response?.GetXRequestId();
        var user = response?.Ok();
        if (user is null)
        {
            return new GetAuthorizedUserResponse(requestId) { Success = false, ErrorMessage = "User not found"};
        }
        return user.ToGetAuthorizedUserResponse(requestId);
    }

    public async Task<IVerifyUserResponse> VerifyUserAsync(VerifyUserRequest request, CancellationToken token = default)
    {
        var response = await GetApiWithDefaultCredentials().VerifyUserOrDefaultAsync(request.Id, cancellationToken: token);
        response?.ThrowOnError();

        var requestId = response?.GetXRequestId();

        // No body is read. The outcome depends only on whether a response exists and on its IsOk
        // flag.
        if (response is null || !response.IsOk)
        {
            return new VerifyUserResponse(requestId) { Success = false,  ErrorMessage = "" };
        }

        return new VerifyUserResponse(true, requestId);
    }

    public async Task<IGetUserVerificationStatusResponse> GetVerificationStatusAsync(GetUserVerificationStatusRequest request, CancellationToken token = default)
    {
        var response = await GetApiWithDefaultCredentials().GetVerificationStatusAsync(request.Id, cancellationToken: token);
        response?.ThrowOnError();

        var requestId = response?.GetXRequestId();
        var resource = response?.Ok();
        if (resource is null)
        {
            // This failure path sets no ErrorMessage, unlike the other methods here.
            return new GetUserVerificationStatusResponse(requestId) { Success = false };
        }

        return resource.ToGetUserVerificationStatusResponse(requestId);
    }

    public async Task<IUpdateUserResponse> UpdateUserAsync(UpdateUserRequest request, CancellationToken token = default)
    {
        var userUpdateParams = new UserUpdateParams(
            new(request.Email),
            new(request.Phone),
            new(request.IsAutoUpdateEnabled));

        // The update applies to the user who owns the access token. The request's identity is not
        // part of the update parameters.
        var response = await GetApiWithUserCredentials(request.AuthToken).EditAuthorizedUserOrDefaultAsync(userUpdateParams, cancellationToken: token);
        response?.ThrowOnError();

        var requestId = response?.GetXRequestId();
        var user = response?.Ok();
        if (user is null)
        {
            return new UpdateUserResponse(requestId) { Success = false, ErrorMessage = "User update failed" };
        }

        return user.ToUpdateUserResponse(requestId);
    }

    public async Task<UpdateUserPasswordResponse> ChangeUsersPasswordAsync(IUpdateUserPasswordRequest request, CancellationToken token = default)
    {
        // Step one asks, with client credentials, for a password change token for request.Id. The
        // same usersApi instance is used for both steps.
        var passwordChangeParams = new RequestPasswordChangeParams(request.Id);
        var usersApi = GetApiWithDefaultCredentials();
        var requestResponse = await usersApi.RequestPasswordChangeAsync(passwordChangeParams, cancellationToken: token);
        requestResponse?.ThrowOnError();

        var requestId = requestResponse?.GetXRequestId();
        var resource = requestResponse?.Ok();

        // If step one returns no payload, the method stops without attempting the change and
        // reports step one's request id.
        if (resource is null)
        {
            return new UpdateUserPasswordResponse(requestId){ Success = false };
        }

        // The change token arrives encrypted and is decrypted with the key held in the configured
        // client options. It is then sent back together with the user id and the new password.
        var executeChangingPasswordParams = new ExecutePasswordChangeParams(request.Id, request.Password, resource.PasswordChangeToken.Decrypt(_apiOptions.Client.DDK) );
        var executeResponse = await usersApi.ExecutePasswordChangeAsync(executeChangingPasswordParams, cancellationToken: token);

        if(executeResponse is not null)
        {
            executeResponse.ThrowOnError();
        }

        // The execute step's request id replaces step one's id when present. For example, if step
        // one returned id A and execution returned id B, B is reported; if execution returned no
        // id, A is kept.
        requestId = executeResponse?.GetXRequestId() ?? requestId;
        if (executeResponse is null)
        {
            return new UpdateUserPasswordResponse(requestId) { Success = false, ErrorMessage = "Response is null" };
        }
        return new UpdateUserPasswordResponse(requestId) { Success = executeResponse.IsOk };
    }

    public async Task<DeleteUnverifiedUserResponse> DeleteUnverifiedUserAsync(DeleteUnverifiedUserRequest request, CancellationToken token = default)
    {
        // Unverified users are deleted by id with client credentials. Verified users are deleted
        // further down through their own access token.
        var response = await GetApiWithDefaultCredentials().DeleteUnverifiedUserAsync(request.Id, cancellationToken: token);
        response?.ThrowOnError();

        var requestId = response?.GetXRequestId();
        if (response is null)
        {
            return new DeleteUnverifiedUserResponse(requestId) { Success = false, ErrorMessage = "Response is null" };
        }
        return new DeleteUnverifiedUserResponse(requestId) { Success = response.IsOk };
    }

    public async Task<DeleteVerifiedUserResponse> DeleteVerifiedUserAsync(DeleteVerifiedUserRequest request, CancellationToken token = default)
    {
        // Only the second and third optional arguments get fixed literal values. The others are
        // left as default, and the cancellation token is passed last.
        var response = await GetApiWithUserCredentials(request.AuthToken).DeleteAuthorizedUserAsync(
            default,
            new Option<string>("Sample Enterprises Ltd"),
            new Option<string>("obletec.zaldaTec"),
            default,
            default,
            token);
        
        response?.ThrowOnError();
        var requestId = response?.GetXRequestId();

        if (response is null)
        {
            return new DeleteVerifiedUserResponse(requestId) { Success = false, ErrorMessage = "Response is null" };
        }
        return new DeleteVerifiedUserResponse(requestId) { Success = response.IsOk };
    }

    public async Task<bool> RevokeTokenAsync(string refreshToken, CancellationToken cancellationToken = default)
    {
        // The refresh token is sent with the type hint "refresh_token" and authorized through the
        // admin provider.
        var response = await GetAuthorizationApiWithDefaultCredentials().RevokeTokenAsync(
            refreshToken,
            default,
            new Option<string>("refresh_token"),
            cancellationToken);
        response?.ThrowOnError();

        // The result is the response's IsOk flag, read after ThrowOnError has already had its
        // chance to throw for an error status.
        return response.IsOk;
    }
}
