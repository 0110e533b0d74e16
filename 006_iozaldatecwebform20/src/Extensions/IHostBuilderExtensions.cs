/*
 * Hooks into host service configuration to build a HostConfiguration over the service collection.
 * The caller's delegate adjusts it with the host context, and then the API is registered from it.
 */
using io.zaldatec.web_form_20.Client;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace io.zaldatec.web_form_20.Extensions
{
    /// <summary>
    /// Provides extensions to <see cref="IHostBuilder"/>
    /// </summary>
    public static class IHostBuilderExtensions
    {
        /// <summary>
        /// Configures the service call API for <see cref="IHostBuilder"/>
        /// </summary>
        public static IHostBuilder ConfigureApi(this IHostBuilder builder,
            System.Action<HostBuilderContext, IServiceCollection, HostConfiguration> options)
        {
            builder.ConfigureServices((context, services) =>
            {
                var assemblySettings = new HostConfiguration(services);
                options(context, services, assemblySettings);
                // Runs after the caller's delegate, so AddApi sees every change that delegate
                // made, including whether HTTP clients were already added.
                IServiceCollectionExtensions.AddApi(services, assemblySettings);
            });
            return builder;
        }
    }
}
