/*
 * Describes the client calls for user accounts: creating a user, reading, editing and deleting the
 * authorized user, deleting or verifying a user by id, checking verification status, and
 * requesting and executing a password change. Each operation has an Async and an OrDefaultAsync
 * form with identical parameters and response type. Calls on the authorized user take no user id,
 * while calls on other users take a string userId. Every method ends with an optional request id
 * and a CancellationToken.
 */
using io.zaldatec.access.Model;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;
public interface IUsersApi : IApi
{
    /// <summary>
    /// Exposes a UsersApiEvents object; its members are defined by that type.
    /// </summary>
    UsersApiEvents Events { get; }

    /// <summary>
    /// Creation takes only the UserCreateParams body and no method override.
    /// </summary>
    Task<ICreateUserApiResponse?> CreateUserAsync(
        UserCreateParams userCreateParams,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    Task<ICreateUserApiResponse?> CreateUserOrDefaultAsync(
        UserCreateParams userCreateParams,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Deleting the authorized user has no required argument; pSUIPAddress, pSUDeviceOS and
    /// pSUUserAgent are optional strings that only this pair of methods accepts.
    /// </summary>
    Task<IDeleteAuthorizedUserApiResponse?> DeleteAuthorizedUserAsync(
        Option<string?> pSUIPAddress = default,
        Option<string?> pSUDeviceOS = default,
        Option<string?> pSUUserAgent = default,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Must stay in step with DeleteAuthorizedUserAsync, because the optional strings are
    /// positional and reordering them would silently swap values for callers that pass them without
    /// names.
    /// </summary>
    Task<IDeleteAuthorizedUserApiResponse?> DeleteAuthorizedUserOrDefaultAsync(
        Option<string?> pSUIPAddress = default,
        Option<string?> pSUDeviceOS = default,
        Option<string?> pSUUserAgent = default,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Targets a user by string id rather than the authorized user, and accepts a method override
    /// like the other delete calls.
    /// </summary>
    Task<IDeleteUnverifiedUserApiResponse?> DeleteUnverifiedUserAsync(
        string userId,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    Task<IDeleteUnverifiedUserApiResponse?> DeleteUnverifiedUserOrDefaultAsync(
        string userId,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Edits the authorized user from a UserUpdateParams body; no user id is passed.
    /// </summary>
    Task<IEditAuthorizedUserApiResponse?> EditAuthorizedUserAsync(
        UserUpdateParams userUpdateParams,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    Task<IEditAuthorizedUserApiResponse?> EditAuthorizedUserOrDefaultAsync(
        UserUpdateParams userUpdateParams,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Takes an ExecutePasswordChangeParams body, separate from the RequestPasswordChangeParams
    /// body used by RequestPasswordChangeAsync.
    /// </summary>
    Task<IExecutePasswordChangeApiResponse?> ExecutePasswordChangeAsync(
        ExecutePasswordChangeParams executePasswordChangeParams,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    Task<IExecutePasswordChangeApiResponse?> ExecutePasswordChangeOrDefaultAsync(
        ExecutePasswordChangeParams executePasswordChangeParams,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Takes no input besides the optional request id and the token.
    /// </summary>
    Task<IGetAuthorizedUserApiResponse?> GetAuthorizedUserAsync(
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    Task<IGetAuthorizedUserApiResponse?> GetAuthorizedUserOrDefaultAsync(
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Looks up verification status by string userId.
    /// </summary>
    Task<IGetVerificationStatusApiResponse?> GetVerificationStatusAsync(
        string userId,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    Task<IGetVerificationStatusApiResponse?> GetVerificationStatusOrDefaultAsync(
        string userId,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    Task<IRequestPasswordChangeApiResponse?> RequestPasswordChangeAsync(
        RequestPasswordChangeParams requestPasswordChangeParams,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    Task<IRequestPasswordChangeApiResponse?> RequestPasswordChangeOrDefaultAsync(
        RequestPasswordChangeParams requestPasswordChangeParams,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Verifies by string userId with no body; its response declares IsOk without a typed success
    /// body.
    /// </summary>
    Task<IVerifyUserApiResponse?> VerifyUserAsync(
        string userId,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    Task<IVerifyUserApiResponse?> VerifyUserOrDefaultAsync(
        string userId,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );
}
