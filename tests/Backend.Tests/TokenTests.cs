/*
 * Runs against the server shared through StandInFixture, checking that client and user tokens are
 * issued and accepted, that the default client's cached provider reuses one token, and that a
 * wrong secret turns into ApiUnauthorizedException.
 */
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses.Exceptions;
using obletec.zaldaTec.Services;

namespace Backend.Tests;

[Collection("stand-in")]
public class TokenTests(StandInFixture standIn)
{
    [Fact]
    public async Task ClientAndUserTokensAreIssuedAndAccepted()
    {
        var authentication = standIn.Get<AuthenticationService>();
        var clientToken = await authentication.GetTokenAsync(standIn.Settings["Client:ClientId"]!, standIn.Settings["Client:ClientSecret"]!);
        Assert.False(string.IsNullOrEmpty(clientToken.Token));
        // The lifetime must exceed a minute.
        Assert.True(clientToken.ExpiresIn > 60);

        // NewUserAsync issues the user token through GetUserTokenAsync, so resolving the user from
        // it shows that the token is accepted.
        var (id, _, userToken) = await standIn.NewUserAsync();
        var user = await standIn.Get<UserService>().GetAuthorizedUserAsync(new GetAuthorizedUserRequest { AuthToken = userToken });
        Assert.Equal(id, user.Data!.Id);

        // The cache's provider fetches a token once and hands the same one out again.
        var provider = standIn.Get<ITokenProviderCache>().GetOrCreateForDefaultClient();
        // Assert.Same compares references, so the second call must return the very object the
        // first one fetched, not an equal copy.
        Assert.Same(await provider.GetAsync("", default), await provider.GetAsync("", default));
    }

    [Fact]
    public async Task AWrongClientSecretSurfacesAsUnauthorized()
    {
        var authentication = standIn.Get<AuthenticationService>();
        // The failed login must reach the caller as ApiUnauthorizedException and not as a raw HTTP
        // error.
        await Assert.ThrowsAsync<ApiUnauthorizedException>(() => authentication.GetTokenAsync(standIn.Settings["Client:ClientId"]!, "wrong"));
    }
}
