// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves POST/GET/PATCH/DELETE /api/v2/users, DELETE /api/v2/users/{userId}, POST /api/v2/users/verify/{userId}, GET /api/v2/users/verificationStatus, POST /api/v2/users/requestPasswordChange and executePasswordChange.
using System.Security.Cryptography;
using System.Text;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ZaldaTecStandIn;

/// <summary>
/// A user the stand-in holds; a deleted user stays for the admin's list.
/// </summary>
public sealed class UserRecord
{
    public required string Id { get; init; }
    public required string ClientId { get; init; }
    public string Password { get; set; } = string.Empty;
    public string? Email { get; set; }
    public string? Phone { get; set; }
    public bool IsAutoUpdateEnabled { get; set; }
    public bool IsVerified { get; set; }
    public bool IsLocked { get; set; }
    public DateOnly RegistrationDate { get; init; } = DateOnly.FromDateTime(DateTime.UtcNow);
    public DateOnly? DeletionDate { get; set; }
    public DateOnly? LastActiveDate { get; set; }
    public string? PasswordChangeToken { get; set; }

    public User ToModel() => new(Id, IsAutoUpdateEnabled, new Option<string?>(Email), new Option<string?>(Phone));
}

public sealed partial class State
{
    public readonly Dictionary<string, UserRecord> Users = [];

    public UserRecord? ActiveUser(string? id) =>
        id != null && Users.TryGetValue(id, out var user) && user.DeletionDate == null ? user : null;

    public void DeleteUser(UserRecord user)
    {
        user.DeletionDate = DateOnly.FromDateTime(DateTime.UtcNow);
        RevokeUser(user.Id);
    }

    /// <summary>
    /// The password change token as the API sends it: the hex form of its AES-ECB encryption
    /// with PKCS7 padding, keyed with the client's DDK as UTF-8 bytes.
    /// </summary>
    public string Encrypt(string value)
    {
        using var aes = Aes.Create();
        aes.Key = Encoding.UTF8.GetBytes(Client.DDK);
        return Convert.ToHexString(aes.EncryptEcb(Encoding.UTF8.GetBytes(value), PaddingMode.PKCS7));
    }
}

public static partial class StandIn
{
    /// <summary>
    /// The users endpoints under /api/v2/users.
    /// </summary>
    static void MapUsers(WebApplication app, State state)
    {
        app.MapPost("/api/v2/users", async (HttpContext context) =>
        {
            var body = await Body<UserCreateParams>(context, state);
            return state.With(context, "client", grant =>
            {
                var id = body.IdOption.IsSet && body.Id != null ? body.Id : Guid.NewGuid().ToString("N");
                if (state.Users.ContainsKey(id))
                    return state.Error(context, StatusCodes.Status422UnprocessableEntity, ErrorCode.ENTITYEXISTS, $"User '{id}' already exists.");
                var user = new UserRecord
                {
                    Id = id,
                    ClientId = grant.Client.ClientId,
                    Password = body.Password ?? State.RandomToken(),
                    Email = body.Email,
                    Phone = body.Phone,
                    IsAutoUpdateEnabled = body.IsAutoUpdateEnabled ?? false,
                };
                state.Users[id] = user;
                return state.Ok(user.ToModel(), StatusCodes.Status201Created);
            });
        });

        app.MapGet("/api/v2/users", (HttpContext context) =>
            state.With(context, "user", grant => state.Ok(state.ActiveUser(grant.UserId)!.ToModel())));

        app.MapPatch("/api/v2/users", async (HttpContext context) =>
        {
            var body = await Body<UserUpdateParams>(context, state);
            return state.With(context, "user", grant =>
            {
                var user = state.ActiveUser(grant.UserId)!;
                if (body.EmailOption.IsSet)
                    user.Email = body.Email;
                if (body.PhoneOption.IsSet)
                    user.Phone = body.Phone;
                if (body.IsAutoUpdateEnabledOption.IsSet)
                    user.IsAutoUpdateEnabled = body.IsAutoUpdateEnabled ?? false;
                return state.Ok(user.ToModel());
            });
        });

        app.MapDelete("/api/v2/users", (HttpContext context) =>
            state.With(context, "user", grant =>
            {
                state.DeleteUser(state.ActiveUser(grant.UserId)!);
                return Results.Ok();
            }));

        app.MapDelete("/api/v2/users/{userId}", (HttpContext context, string userId) =>
            state.With(context, "client", grant =>
            {
                var user = state.ActiveUser(userId);
                if (user == null)
                    return state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"User '{userId}' not found.");
                if (user.IsVerified)
                    return state.Error(context, StatusCodes.Status422UnprocessableEntity, ErrorCode.USERALREADYVERIFIED, "A verified user can't be deleted here.");
                state.DeleteUser(user);
                return Results.Ok();
            }));

        app.MapPost("/api/v2/users/verify/{userId}", (HttpContext context, string userId) =>
            state.With(context, "client", grant =>
            {
                var user = state.ActiveUser(userId);
                if (user == null)
                    return state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"User '{userId}' not found.");
                user.IsVerified = true;
                return Results.Ok();
            }));

        app.MapGet("/api/v2/users/verificationStatus", (HttpContext context, string userId) =>
            state.With(context, "client", grant =>
            {
                var user = state.ActiveUser(userId);
                if (user == null)
                    return state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"User '{userId}' not found.");
                return state.Ok(new VerificationStatusResource(user.Id, user.IsVerified));
            }));

        app.MapPost("/api/v2/users/requestPasswordChange", async (HttpContext context) =>
        {
            var body = await Body<RequestPasswordChangeParams>(context, state);
            return state.With(context, "client", grant =>
            {
                var user = state.ActiveUser(body.UserId);
                if (user == null)
                    return state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"User '{body.UserId}' not found.");
                user.PasswordChangeToken = State.RandomToken();
                return state.Ok(new PasswordChangingResource(state.Encrypt(user.PasswordChangeToken)));
            });
        });

        app.MapPost("/api/v2/users/executePasswordChange", async (HttpContext context) =>
        {
            var body = await Body<ExecutePasswordChangeParams>(context, state);
            return state.With(context, "client", grant =>
            {
                var user = state.ActiveUser(body.UserId);
                if (user == null || user.PasswordChangeToken == null || user.PasswordChangeToken != body.PasswordChangeToken)
                    return state.Error(context, StatusCodes.Status422UnprocessableEntity, ErrorCode.ILLEGALFIELDVALUE, "The password change token doesn't match.");
                user.Password = body.Password;
                user.PasswordChangeToken = null;
                return Results.Ok();
            });
        });
    }
}
