/*
 * Covers AdminService's user listing and deletion, and shows that a call to the mandator
 * administration API made with the default client's token is refused.
 */
using io.zaldatec.access.Api;
using io.zaldatec.common.Client;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses.Exceptions;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Services;

namespace Backend.Tests;

[Collection("stand-in")]
public class AdminTests(StandInFixture standIn)
{
    [Fact]
    public async Task UsersAreListedFilteredAndDeleted()
    {
        var admin = standIn.Get<AdminService>();
        var (id, _, _) = await standIn.NewUserAsync();
        await standIn.NewUserAsync();

        var all = await admin.GetAllUsersAsync(new GetAllUsersRequest { PerPage = 1, Order = ["userId", "desc"] });
        Assert.Single(all.Data!.Users);
        Assert.True(all.Data.Paging.TotalCount >= 2);
        var listed = await admin.GetAllUsersAsync(new GetAllUsersRequest { UserId = id, IsDeleted = false, IncludeMonthlyStats = true });
        Assert.Equal(id, Assert.Single(listed.Data!.Users).Id);

        // An id that names no user is not an error: it comes back in NonDeletedUsers while the
        // known one is deleted.
        var deleted = await admin.DeleteUserAsync(new DeleteUserRequest { UserIds = [id, "unknown"] });
        Assert.Equal([id], deleted.Data!.DeletedUsers);
        Assert.Equal(["unknown"], deleted.Data.NonDeletedUsers);
        Assert.Empty((await admin.GetAllUsersAsync(new GetAllUsersRequest { UserId = id, IsDeleted = false })).Data!.Users);
    }

    [Fact]
    public async Task ADefaultClientTokenIsRefused()
    {
        var services = standIn.Services;
        // The API is built by hand from the host's services so that its calls carry the token
        // GetOrCreateForDefaultClient yields.
        var api = new MandatorAdministrationApi(services.GetRequiredService<ILogger<MandatorAdministrationApi>>(), services.GetRequiredService<ILoggerFactory>(),
            services.GetRequiredService<IHttpClientFactory>().CreateClient("zaldatec"), services.GetRequiredService<JsonSerializerOptionsProvider>(),
            new MandatorAdministrationApiEvents(), standIn.Get<ITokenProviderCache>().GetOrCreateForDefaultClient());
        var response = await api.GetUserListAsync();
        Assert.Throws<ApiUnauthorizedException>(response.ThrowOnError);
    }
}
