// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves POST /api/v2/oauth/token and /api/v2/oauth/revoke.
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ZaldaTecStandIn;

public static partial class StandIn
{
    /// <summary>
    /// POST /api/v2/oauth/token and /api/v2/oauth/revoke.
    /// </summary>
    static void MapTokens(WebApplication app, State state)
    {
        app.MapPost("/api/v2/oauth/token", async (HttpContext context) =>
        {
            var form = await context.Request.ReadFormAsync();
            lock (state)
            {
                var client = state.FindClient(form["client_id"], form["client_secret"]);
                if (client == null)
                    return state.Unauthorized("invalid_client", "Client id or secret is wrong.");

                switch (form["grant_type"].ToString())
                {
                    case "client_credentials":
                        return Token(state.Issue(client, null, false), "all");
                    case "password":
                        var user = state.ActiveUser(form["username"]);
                        if (user == null || user.ClientId != client.ClientId || user.Password != form["password"])
                            return state.Unauthorized("invalid_grant", "User id or password is wrong.");
                        user.LastActiveDate = DateOnly.FromDateTime(DateTime.UtcNow);
                        return Token(state.Issue(client, user.Id, true), "all");
                    case "refresh_token":
                        var grant = state.Redeem(form["refresh_token"]);
                        if (grant == null || grant.Client != client)
                            return state.Unauthorized("invalid_grant", "The refresh token is unknown.");
                        return Token(state.Issue(client, grant.UserId, true), "all");
                    default:
                        return state.Error(context, StatusCodes.Status400BadRequest, ErrorCode.BADREQUEST, "Unsupported grant type.");
                }
            }

            IResult Token((string Token, string? RefreshToken, int ExpiresIn) issued, string scope) =>
                state.Ok(new AccessToken(issued.Token, "bearer", issued.ExpiresIn, scope, issued.RefreshToken == null ? default : new Option<string?>(issued.RefreshToken)));
        });

        // Takes a client's bearer token, or the client's credentials in the form.
        app.MapPost("/api/v2/oauth/revoke", async (HttpContext context) =>
        {
            var form = await context.Request.ReadFormAsync();
            lock (state)
            {
                var grant = state.Bearer(context);
                if ((grant == null || grant.UserId != null) && state.FindClient(form["client_id"], form["client_secret"]) == null)
                    return state.Unauthorized("invalid_client", "A client token or the client's credentials are needed.");
                state.Revoke(form["token"].ToString());
                return Results.Ok();
            }
        });
    }
}
