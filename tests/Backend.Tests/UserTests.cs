/*
 * Tests the user service for a user created through the fixture. It updates and reads the profile,
 * changes the password and checks that only the new one logs in, and reads and sets the
 * verification status. A second creation with a taken id must give
 * ApiUnprocessableContentException.
 */
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses.Exceptions;
using obletec.zaldaTec.Services;

namespace Backend.Tests;

[Collection("stand-in")]
public class UserTests(StandInFixture standIn)
{
    /// <summary>
    /// The library takes the password change as an interface, so the test supplies its own
    /// implementing type.
    /// </summary>
    class NewPassword : IUpdateUserPasswordRequest
    {
        public string Id { get; set; } = null!;
        public string Password { get; set; } = null!;
    }

    [Fact]
    public async Task AUserIsReadUpdatedAndChangesThePassword()
    {
        var users = standIn.Get<UserService>();
        var authentication = standIn.Get<AuthenticationService>();
        var (clientId, clientSecret) = (standIn.Settings["Client:ClientId"]!, standIn.Settings["Client:ClientSecret"]!);
        var (id, password, token) = await standIn.NewUserAsync();

        // The update is made with the user's token and carries no user id, so it applies to the
        // user the token belongs to.
        var updated = await users.UpdateUserAsync(new UpdateUserRequest { AuthToken = token, Email = "alex@example.com", IsAutoUpdateEnabled = true });
        Assert.Equal(("alex@example.com", true), (updated.Data!.Email, updated.Data.IsAutoUpdateEnabled));
        var read = await users.GetAuthorizedUserAsync(new GetAuthorizedUserRequest { AuthToken = token });
        Assert.Equal((id, "alex@example.com"), (read.Data!.Id, read.Data.Email));

        // The password change addresses the user by Id and carries no user token.
        Assert.True((await users.ChangeUsersPasswordAsync(new NewPassword { Id = id, Password = "new-" + password })).Success);
        Assert.False(string.IsNullOrEmpty((await authentication.GetUserTokenAsync(id, "new-" + password, clientId, clientSecret)).Token));
        // After the change, the old password must be refused as ApiUnauthorizedException, which
        // shows the change took effect and did not just add a second password.
        await Assert.ThrowsAsync<ApiUnauthorizedException>(() => authentication.GetUserTokenAsync(id, password, clientId, clientSecret));
    }

    [Fact]
    public async Task AUserIsVerifiedWithTheClientToken()
    {
        var users = standIn.Get<UserService>();
        var (id, _, _) = await standIn.NewUserAsync();

        // The verification requests carry only the user id and no AuthToken.
        Assert.False((await users.GetVerificationStatusAsync(new GetUserVerificationStatusRequest { Id = id })).Data!.IsVerified);
        // VerifyUserAsync returns the updated status, and the following read confirms it
        // persisted.
        Assert.True((await users.VerifyUserAsync(new VerifyUserRequest { Id = id })).Data!.IsVerified);
        Assert.True((await users.GetVerificationStatusAsync(new GetUserVerificationStatusRequest { Id = id })).Data!.IsVerified);
    }

    [Fact]
    public async Task CreatingAUserWhoseIdIsTakenSurfacesAsUnprocessable()
    {
        var (id, _, _) = await standIn.NewUserAsync();
        // Reusing the id of a user that already exists must fail as
        // ApiUnprocessableContentException, even with a different password.
        await Assert.ThrowsAsync<ApiUnprocessableContentException>(() =>
            standIn.Get<UserService>().CreateUserAsync(new NewUser { Id = id, Password = "other" }));
    }
}
