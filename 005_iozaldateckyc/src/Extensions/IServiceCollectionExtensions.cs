using io.zaldatec.kyc.Client;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.DependencyInjection;

namespace io.zaldatec.kyc.Extensions;

/// <summary>
/// Represents mutable class <see cref="IServiceCollection"/>
/// </summary>
public static class IServiceCollectionExtensions
{
    /// <summary>
    /// Configures the HttpClients.
    /// </summary>
    /// <param name="services"></param>
    /// <param name="options"></param>
    public static void AddApi(
        this IServiceCollection services,
        Action<HostConfiguration> options)
    {
        var host = new HostConfiguration(services);
        // The callback runs first so its settings apply before the clients are registered.
        options(host);

        AddApi(services, host);
    }

    /// <summary>
    /// Adds HttpClients to be injected through the IOC using Microsoft.Extensions.DependencyInjection;
    /// </summary>
    /// <param name="services"></param>
    /// <param name="host"></param>
    internal static void AddApi(
        IServiceCollection services,
        HostConfiguration host)
    {
        // AddApiHttpClients runs only while HttpClientsAdded is false, so this call adds nothing
        // once the flag is set.
        if (!host.HttpClientsAdded)
        {
            host.AddApiHttpClients();
        }
    }
}
