/*
 * Checks that AddZaldaTecServices, given a configuration with the ZaldaTec section, makes every
 * listed service and the token provider cache resolvable. It also checks that registration with no
 * such section throws rather than registering anything.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Extensions;
using obletec.zaldaTec.Services;

namespace Backend.Tests;

public class ServiceRegistrationTests
{
    [Fact]
    public void AddZaldaTecServicesRegistersEveryServiceAndNeedsItsSection()
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ZaldaTec:BaseUrl"] = "http://127.0.0.1:1",
            ["ZaldaTec:WebFormBaseUrl"] = "http://127.0.0.1:1",
            ["ZaldaTec:IdentServiceBaseUrl"] = "http://127.0.0.1:1",
            ["ZaldaTec:Client:ClientId"] = "client",
        }).Build();
        using var provider = new ServiceCollection().AddLogging().AddZaldaTecServices(configuration).BuildServiceProvider();

        // GetRequiredService throws when a type is missing, so the NotNull assert mainly documents
        // intent; each type here must be registered, not merely constructible.
        foreach (var type in new[] { typeof(AuthenticationService), typeof(UserService), typeof(AdminService), typeof(BankService), typeof(AccountService), typeof(TaskService), typeof(TransactionService), typeof(MockupService), typeof(PaymentService), typeof(StandingOrderService), typeof(ConfigurationService), typeof(IdentService), typeof(ITokenProviderCache) })
            Assert.NotNull(provider.GetRequiredService(type));

        var empty = new ConfigurationBuilder().Build();
        // A configuration with no keys at all lacks the ZaldaTec section, and AddZaldaTecServices
        // is expected to throw ArgumentNullException at registration time rather than later, when
        // a service is first resolved.
        Assert.Throws<ArgumentNullException>(() => new ServiceCollection().AddZaldaTecServices(empty));
    }
}
