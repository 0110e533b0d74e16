/*
 * Registers the ZaldaTec client stack in the service collection. It builds the three library host
 * configurations and merges their JSON converters into one shared options provider. It then
 * registers the token and API services and sets up three named HttpClients, each with its own base
 * URL, a request-ID handler and a retry policy.
 */
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Models;
using obletec.zaldaTec.Options;
using obletec.zaldaTec.Services;
using io.zaldatec.common.Client;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Polly;
using Polly.Extensions.Http;
using System;
using System.Text.Json;

namespace obletec.zaldaTec.Client
{

    internal class HostConfiguration
    {
        internal HostConfiguration(IServiceCollection services, ZaldaTecOptions zaldaTecOptions)
        {

            if (zaldaTecOptions == null)
                throw new ArgumentNullException("zaldaTecOptions", "ZaldaTec options must be configured in the appsettings.");


            //Kombination aller Converter zu einem Options-Objekt:
            var accessConfig = new io.zaldatec.access.Client.HostConfiguration(services);
            var webformConfig = new io.zaldatec.web_form_20.Client.HostConfiguration(services);
            var kycConfig = new io.zaldatec.kyc.Client.HostConfiguration(services);

            // Converters are taken in the order access, web form, KYC. System.Text.Json uses the
            // first converter in the list that can handle a type, so on overlap the earlier one
            // wins.
            var combinedOptions = new JsonSerializerOptions();
            foreach (var converter in accessConfig.JsonOptions.Converters)
                combinedOptions.Converters.Add(converter);

            foreach (var converter in webformConfig.JsonOptions.Converters)
            {
                // Contains compares with Equals, so an instance that is already in the list is not
                // added a second time.
                if (!combinedOptions.Converters.Contains(converter))
                    combinedOptions.Converters.Add(converter);
            }

            foreach (var converter in kycConfig.JsonOptions.Converters)
            {
                if (!combinedOptions.Converters.Contains(converter))
                    combinedOptions.Converters.Add(converter);
            }

            var combinedjsonOptionsProvider = new JsonSerializerOptionsProvider(combinedOptions);

            services.AddSingleton(combinedjsonOptionsProvider);
            services.AddSingleton<TokenProvider<OAuthToken>, AutoRefreshTokenProvider>();
            services.AddSingleton<ITokenProviderCache, TokenProviderCache>();

            services.AddSingleton<ConfigurationService>();
            services.AddSingleton<StandingOrderService>();
            services.AddSingleton<BankService>();
            services.AddSingleton<AdminService>();
            services.AddSingleton<UserService>();
            services.AddSingleton<AccountService>();
            services.AddSingleton<TransactionService>();
            services.AddSingleton<PaymentService>();
            services.AddSingleton<MockupService>();
            services.AddSingleton<AuthenticationService>();
            services.AddSingleton<TaskService>();


            services.AddTransient<RequestIdHandler>();
            services.AddTransient<IdentService>();  // Transient instead of Singleton because of HttpClient-Instance per resolution
            // HttpClient with Polly policy
            services
                .AddHttpClient("zaldatec", client =>
                {
                    // This lambda runs when the named client is created, so an invalid or missing
                    // BaseUrl fails at first use rather than during registration.
                    client.BaseAddress = new Uri(zaldaTecOptions.BaseUrl);
                })
                .AddHttpMessageHandler<RequestIdHandler>() // <-- Add custom handler first
                .AddPolicyHandler((provider, request) =>
                {
                    // Handlers added earlier sit outside later ones, so the retry policy runs
                    // inside RequestIdHandler and every retry resends the request with the same
                    // X-Request-ID. The selector runs per request, creating a logger and a policy
                    // each time.
                    var logger = provider.GetRequiredService<ILoggerFactory>().CreateLogger("Polly");
                    return ZaldaTecPollyPolicies.GetRetryPolicy(logger);
                });

            services
                .AddHttpClient("zaldatec-webform", client =>
                {
                    // This client uses the same pipeline as the main one, with its base URL taken
                    // from WebFormBaseUrl.
                    client.BaseAddress = new Uri(zaldaTecOptions.WebFormBaseUrl);
                })
                .AddHttpMessageHandler<RequestIdHandler>() // <-- Add custom handler first
                .AddPolicyHandler((provider, request) =>
                {
                    var logger = provider.GetRequiredService<ILoggerFactory>().CreateLogger("Polly");
                    return ZaldaTecPollyPolicies.GetRetryPolicy(logger);
                });

            services
                .AddHttpClient("zaldatec-kyc", client =>
                {
                    // The identification service client is configured like the other two, with
                    // IdentServiceBaseUrl as its base.
                    client.BaseAddress = new Uri(zaldaTecOptions.IdentServiceBaseUrl);
                })
                .AddHttpMessageHandler<RequestIdHandler>() // <-- Add custom handler first
                .AddPolicyHandler((provider, request) =>
                {
                    var logger = provider.GetRequiredService<ILoggerFactory>().CreateLogger("Polly");
                    return ZaldaTecPollyPolicies.GetRetryPolicy(logger);
                });

        }
    }
}
