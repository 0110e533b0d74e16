using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Client;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Options;
using obletec.zaldaTec.Services;
using io.zaldatec.common.Client;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Polly;
using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace obletec.zaldaTec.Extensions
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Binds ZaldaTecOptions for IOptions consumers and also reads them eagerly, failing at
        /// startup when the ZaldaTec section is missing.
        /// </summary>
        public static IServiceCollection AddZaldaTecServices(this IServiceCollection services, IConfiguration configuration)
        {
            services.Configure<ZaldaTecOptions>(configuration.GetSection("ZaldaTec"));

            var zaldaTecOptions = configuration.GetSection("ZaldaTec").Get<ZaldaTecOptions>()
                ?? throw new ArgumentNullException("zaldaTecOptions", "ZaldaTec options must be configured in the appsettings.");

            //add zaldatec client services
            var hostConfiguration = new HostConfiguration(services, zaldaTecOptions);
            
            return services;
        }
    }
}
