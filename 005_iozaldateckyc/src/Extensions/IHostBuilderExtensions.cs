/*
 * Registers the API's HttpClients on a host: a caller callback configures a HostConfiguration,
 * then AddApi adds the clients.
 */
using io.zaldatec.kyc.Client;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;

namespace io.zaldatec.kyc.Extensions;

/// <summary>
/// Represents mutable class <see cref="IHostBuilder" />
/// </summary>
public static class IHostBuilderExtensions
{
    /// <summary>
    /// Configures the HttpClients.
    /// </summary>
    /// <param name="builder"></param>
    /// <param name="options"></param>
    public static IHostBuilder ConfigureApi(
        this IHostBuilder builder,
        Action<HostBuilderContext, IServiceCollection, HostConfiguration> options)
    {
        // Runs when the host builds its services, not during this call.
        builder.ConfigureServices((context, services) =>
        {
            var host = new HostConfiguration(services);
            options(context, services, host);

            // After the callback, so its settings apply; skipped if it already added clients.
            IServiceCollectionExtensions.AddApi(services, host);
        });

        return builder;
    }
}
