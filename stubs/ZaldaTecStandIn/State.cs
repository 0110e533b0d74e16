// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves no endpoint and holds its in-memory state, clients and tokens that every handler works on.
using System.Security.Cryptography;
using System.Text.Json;
using io.zaldatec.access.Model;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace ZaldaTecStandIn;

/// <summary>
/// A client of the API, as the stand-in's appsettings.json names it.
/// </summary>
public sealed record ClientInfo(string ClientId, string ClientSecret, string DDK, bool IsAdmin);

/// <summary>
/// What an access or refresh token was issued for: a client, or a user of a client.
/// </summary>
public sealed record Grant(ClientInfo Client, string? UserId, DateTime ExpiresAt);

/// <summary>
/// The stand-in's whole state, in memory; every handler works under its lock.
/// </summary>
public sealed partial class State
{
    public readonly JsonSerializerOptions Json;
    public readonly ClientInfo Client;
    public readonly ClientInfo Admin;
    readonly int _tokenLifetimeSeconds;
    readonly Dictionary<string, Grant> _accessTokens = [];
    readonly Dictionary<string, Grant> _refreshTokens = [];
    long _lastId;

    public State(IConfiguration configuration, JsonSerializerOptions json)
    {
        Json = json;
        Client = new ClientInfo(configuration["Client:ClientId"]!, configuration["Client:ClientSecret"]!, configuration["Client:DDK"]!, false);
        Admin = new ClientInfo(configuration["Admin:ClientId"]!, configuration["Admin:ClientSecret"]!, string.Empty, true);
        _tokenLifetimeSeconds = configuration.GetValue("TokenLifetimeSeconds", 3600);
    }

    /// <summary>
    /// A new id, unique across every kind of resource.
    /// </summary>
    public long NextId() => ++_lastId;

    public static string RandomToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(24));

    public ClientInfo? FindClient(string? clientId, string? clientSecret) =>
        new[] { Client, Admin }.FirstOrDefault(c => c.ClientId == clientId && c.ClientSecret == clientSecret);

    /// <summary>
    /// Issues a new access token, and a refresh token where the grant gives one.
    /// </summary>
    public (string Token, string? RefreshToken, int ExpiresIn) Issue(ClientInfo client, string? userId, bool withRefreshToken)
    {
        var token = RandomToken();
        _accessTokens[token] = new Grant(client, userId, DateTime.UtcNow.AddSeconds(_tokenLifetimeSeconds));
        string? refreshToken = null;
        if (withRefreshToken)
        {
            refreshToken = RandomToken();
            _refreshTokens[refreshToken] = new Grant(client, userId, DateTime.MaxValue);
        }
        return (token, refreshToken, _tokenLifetimeSeconds);
    }

    /// <summary>
    /// Takes a refresh token back: it is good for one renewal.
    /// </summary>
    public Grant? Redeem(string? refreshToken) =>
        refreshToken != null && _refreshTokens.Remove(refreshToken, out var grant) ? grant : null;

    /// <summary>
    /// Forgets an access or refresh token.
    /// </summary>
    public void Revoke(string token)
    {
        _accessTokens.Remove(token);
        _refreshTokens.Remove(token);
    }

    /// <summary>
    /// Forgets every token of a user.
    /// </summary>
    public void RevokeUser(string userId)
    {
        foreach (var pair in _accessTokens.Where(p => p.Value.UserId == userId).ToList())
            _accessTokens.Remove(pair.Key);
        foreach (var pair in _refreshTokens.Where(p => p.Value.UserId == userId).ToList())
            _refreshTokens.Remove(pair.Key);
    }

    /// <summary>
    /// The grant of the request's bearer token, or null when it is missing, unknown or expired.
    /// </summary>
    public Grant? Bearer(HttpContext context)
    {
        var header = context.Request.Headers.Authorization.ToString();
        if (!header.StartsWith("Bearer ") || !_accessTokens.TryGetValue(header["Bearer ".Length..], out var grant))
            return null;
        return grant.ExpiresAt > DateTime.UtcNow ? grant : null;
    }

    /// <summary>
    /// Runs the handler under the lock with the caller's grant when it is of the kind needed:
    /// a user's token (kind "user"), the default client's ("client") or the admin client's ("admin").
    /// </summary>
    public IResult With(HttpContext context, string kind, Func<Grant, IResult> handler)
    {
        lock (this)
        {
            var grant = Bearer(context);
            var fits = grant != null && kind switch
            {
                "user" => grant.UserId != null,
                "admin" => grant.UserId == null && grant.Client.IsAdmin,
                _ => grant.UserId == null && !grant.Client.IsAdmin,
            };
            return fits ? handler(grant!) : Unauthorized("invalid_token", $"A valid {kind} token is needed.");
        }
    }

    public IResult Ok(object model, int status = StatusCodes.Status200OK) =>
        Results.Content(JsonSerializer.Serialize(model, model.GetType(), Json), "application/json", null, status);

    public IResult Unauthorized(string error, string description) =>
        Ok(new BadCredentialsError(error, description), StatusCodes.Status401Unauthorized);

    /// <summary>
    /// An error answer with the access API's error body.
    /// </summary>
    public IResult Error(HttpContext context, int status, ErrorCode code, string message) =>
        Ok(new ErrorMessage([new ErrorDetails(code, ErrorType.BUSINESS, new(message), default)], DateTime.UtcNow,
            (string)context.Items["requestId"]!, context.Request.Method + " " + context.Request.Path, "stand-in", default), status);
}
