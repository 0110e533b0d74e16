using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using obletec.zaldaTec.Contracts;
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Extensions;
using obletec.zaldaTec.Services;
using ZaldaTecStandIn;

namespace Backend.Tests;

/// <summary>
/// Starts the stand-in server in-process on a free loopback port, and the library against it as a
/// caller registers it.
/// </summary>
public sealed class StandInFixture : IAsyncLifetime
{
    public WebApplication Server { get; private set; } = null!;
    public ServiceProvider Services { get; private set; } = null!;
    public string Url { get; private set; } = null!;
    public IConfigurationSection Settings => Server.Configuration.GetSection("StandIn");

    public async Task InitializeAsync()
    {
        Server = StandIn.Build(["--urls", "http://127.0.0.1:0"]);
        await Server.StartAsync();
        Url = Server.Urls.First();
        Services = Library(Settings["Client:ClientSecret"]!);
    }

    /// <summary>
    /// The library registered with AddZaldaTecServices, the default client's secret as given.
    /// </summary>
    public ServiceProvider Library(string clientSecret) =>
        new ServiceCollection().AddLogging().AddZaldaTecServices(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ZaldaTec:BaseUrl"] = Url,
            ["ZaldaTec:WebFormBaseUrl"] = Url,
            ["ZaldaTec:IdentServiceBaseUrl"] = Url,
            ["ZaldaTec:Client:ClientId"] = Settings["Client:ClientId"],
            ["ZaldaTec:Client:ClientSecret"] = clientSecret,
            ["ZaldaTec:Client:DDK"] = Settings["Client:DDK"],
            ["ZaldaTec:Admin:ClientId"] = Settings["Admin:ClientId"],
            ["ZaldaTec:Admin:ClientSecret"] = Settings["Admin:ClientSecret"],
        }).Build()).BuildServiceProvider();

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    /// <summary>
    /// A new user created through UserService, and that user's token.
    /// </summary>
    public async Task<(string Id, string Password, string Token)> NewUserAsync()
    {
        var user = new NewUser { Id = Guid.NewGuid().ToString("N"), Password = "secret-" + Guid.NewGuid().ToString("N") };
        await Get<UserService>().CreateUserAsync(user);
        var token = await Get<AuthenticationService>().GetUserTokenAsync(user.Id, user.Password, Settings["Client:ClientId"]!, Settings["Client:ClientSecret"]!);
        return (user.Id, user.Password, token.Token);
    }

    /// <summary>
    /// A bank connection imported through the web form, its URL opened as the user's browser would.
    /// </summary>
    public async Task<long> ImportAsync(string token, ImportBankDetails bank, params WebFormAccountType[] accountTypes)
    {
        var accounts = Get<AccountService>();
        var form = await accounts.CreateForBankConnectionImportAsync(new GetWebFormBankUrlRequest { AuthToken = token, Bank = bank, AccountTypes = accountTypes.Length > 0 ? [.. accountTypes] : null });
        using var browser = new HttpClient();
        (await browser.GetAsync(form.Data!.Url)).EnsureSuccessStatusCode();
        var status = await accounts.GetWebFormStatusAsync(new GetWebFormStatusRequest { AuthToken = token, WebFormId = form.Data.Id! });
        return status.Data!.Payload.BankConnectionId!.Value;
    }

    public async Task DisposeAsync()
    {
        await Services.DisposeAsync();
        await Server.StopAsync();
    }
}

/// <summary>
/// The caller's own request types, which the library takes as interfaces.
/// </summary>
public class NewUser : ICreateUserRequest
{
    public string Id { get; set; } = null!;
    public string Password { get; set; } = null!;
    public string? Email { get; set; }
    public string? Phone { get; set; }
    public bool IsAutoUpdateEnabled { get; set; }
}

[CollectionDefinition("stand-in")]
public class StandInCollection : ICollectionFixture<StandInFixture>
{
}
