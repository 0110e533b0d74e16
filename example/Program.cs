// The main path a caller takes: a client token, a user created, that user's token, and the
// authorized user read back. Start the stand-in server first (see README.md).
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Extensions;
using obletec.zaldaTec.Services;

// AddJsonFile without an optional flag makes Build throw if appsettings.json is missing from the
// output directory that AppContext.BaseDirectory points to.
var configuration = new ConfigurationBuilder().SetBasePath(AppContext.BaseDirectory).AddJsonFile("appsettings.json").Build();
// The using declaration disposes the provider, and the disposable services it created, when the
// program ends.
using var services = new ServiceCollection().AddLogging().AddZaldaTecServices(configuration).BuildServiceProvider();
var client = configuration.GetSection("ZaldaTec:Client");
var authentication = services.GetRequiredService<AuthenticationService>();
var users = services.GetRequiredService<UserService>();

// The ! only silences nullable warnings, so a missing ClientId or ClientSecret key passes null on.
// The client token is only printed here and is not passed to any later call.
var clientToken = await authentication.GetTokenAsync(client["ClientId"]!, client["ClientSecret"]!);
Console.WriteLine($"Client token issued, expires in {clientToken.ExpiresIn} s");

// The "N" format gives 32 hex digits with no hyphens, and [..8] keeps the first eight, for an id
// such as "example-3f2a9c1b", so each run creates a new user id.
var newUser = new NewUser { Id = "example-" + Guid.NewGuid().ToString("N")[..8], Password = "example-password", Email = "example@example.org" };
var created = await users.CreateUserAsync(newUser);
Console.WriteLine($"User created: {created.Data!.Id}");

// This must follow CreateUserAsync because it logs in with the credentials of the user created
// above.
var userToken = await authentication.GetUserTokenAsync(newUser.Id, newUser.Password, client["ClientId"]!, client["ClientSecret"]!);
var user = await users.GetAuthorizedUserAsync(new GetAuthorizedUserRequest { AuthToken = userToken.Token });
Console.WriteLine($"Authorized user read back: {user.Data!.Id} <{user.Data.Email}>");

/// <summary>
/// Id and Password start as null! and must be set before the request is sent. Phone is left null
/// and IsAutoUpdateEnabled is left false.
/// </summary>
class NewUser : ICreateUserRequest
{
    public string Id { get; set; } = null!;
    public string Password { get; set; } = null!;
    public string? Email { get; set; }
    public string? Phone { get; set; }
    public bool IsAutoUpdateEnabled { get; set; }
}
