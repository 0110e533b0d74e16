/*
 * Wires the web form client into a dependency injection service collection. The constructor builds
 * one shared JsonSerializerOptions filled with the model converters and registers the six API
 * classes together with their event containers. The fluent methods then add typed HttpClients,
 * adjust the JSON options, and register token containers and token providers, each returning this
 * same instance so calls can be chained. The options object is exposed and changed in place, so
 * edits must happen before it is first used to serialize, since System.Text.Json rejects changes
 * after that.
 */
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Api;
using io.zaldatec.web_form_20.Client;
using io.zaldatec.web_form_20.Model;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Client
{
    /// <summary>
    /// A configuration class to simplify the process of adding services to a host
    /// </summary>
    public class HostConfiguration
    {
        /// <summary>
        /// Kept so the later fluent methods add to the same collection the constructor registered
        /// into; this class never builds a service provider itself.
        /// </summary>
        private readonly IServiceCollection _services;
        /// <summary>
        /// Created once per HostConfiguration and returned by reference from JsonOptions, so every
        /// edit lands on this one object.
        /// </summary>
        private readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions();

        /// <summary>
        /// The preconfigured <see cref="JsonSerializerOptions"/>
        /// </summary>
        public JsonSerializerOptions JsonOptions => _jsonOptions;

        /// <summary>
        /// Indicates if the HttpClients have already been added to this HostConfiguration instance
        /// </summary>
        internal bool HttpClientsAdded { get; private set; }

        /// <summary>
        /// Constructs a new <see cref="HostConfiguration"/>
        /// </summary>
        /// <param name="services"></param>
        public HostConfiguration(IServiceCollection services)
        {
            // The parameter and the field are the same reference, so registrations made below
            // through services and later through _services go to one collection.
            _services = services;

            // System.Text.Json uses the first converter in this list whose CanConvert accepts a
            // type, so a converter added earlier takes precedence over a later one for the same
            // type; the three interface converters come first.
            _jsonOptions.Converters.Add(new AllowedInterfaceJsonConverter());
            _jsonOptions.Converters.Add(new AllowedInterfaceNullableJsonConverter());
            _jsonOptions.Converters.Add(new AllowedInterfaceListJsonConverter());
            _jsonOptions.Converters.Add(new JsonStringEnumConverter());
            _jsonOptions.Converters.Add(new DateTimeJsonConverter());
            _jsonOptions.Converters.Add(new DateTimeNullableJsonConverter());
            _jsonOptions.Converters.Add(new DateOnlyJsonConverter());
            _jsonOptions.Converters.Add(new DateOnlyNullableJsonConverter());
            // From here on each model type gets its own converter, and each entry with Nullable in
            // its name handles the nullable form of the type converted by the entry just before
            // it.
            _jsonOptions.Converters.Add(new AccountSelectionJsonConverter());
            _jsonOptions.Converters.Add(new WebFormAccountTypeJsonConverter());
            _jsonOptions.Converters.Add(new WebFormAccountTypeNullableJsonConverter());
            _jsonOptions.Converters.Add(new AddressDataJsonConverter());
            _jsonOptions.Converters.Add(new AmountJsonConverter());
            _jsonOptions.Converters.Add(new AspectJsonConverter());
            _jsonOptions.Converters.Add(new BankConnectionImportDetailsJsonConverter());
            _jsonOptions.Converters.Add(new BankConnectionUpdateTaskDetailsJsonConverter());
            _jsonOptions.Converters.Add(new BankSearchJsonConverter());
            _jsonOptions.Converters.Add(new BrandJsonConverter());
            _jsonOptions.Converters.Add(new CallbacksJsonConverter());
            _jsonOptions.Converters.Add(new ColorJsonConverter());
            _jsonOptions.Converters.Add(new CountryCodeJsonConverter());
            _jsonOptions.Converters.Add(new CountryCodeNullableJsonConverter());
            _jsonOptions.Converters.Add(new CreateProfileDetailsJsonConverter());
            _jsonOptions.Converters.Add(new CreateTranslationDetailsJsonConverter());
            // These two, like the paging converter further down, come from the common model
            // namespace rather than this package's Model namespace and are referenced by full
            // name.
            _jsonOptions.Converters.Add(new io.zaldatec.common.Model.CurrencyJsonConverter());
            _jsonOptions.Converters.Add(new io.zaldatec.common.Model.CurrencyNullableJsonConverter());
            _jsonOptions.Converters.Add(new DeprecatedShortTranslationBlockResourceJsonConverter());
            _jsonOptions.Converters.Add(new DirectDebitOrderJsonConverter());
            _jsonOptions.Converters.Add(new DirectDebitWithAccountDetailsJsonConverter());
            _jsonOptions.Converters.Add(new DirectDebitWithAccountReceiverJsonConverter());
            _jsonOptions.Converters.Add(new EditProfileDetailsJsonConverter());
            _jsonOptions.Converters.Add(new ErrorJsonConverter());
            _jsonOptions.Converters.Add(new FunctionalityJsonConverter());
            _jsonOptions.Converters.Add(new IconJsonConverter());
            _jsonOptions.Converters.Add(new ImportBankDetailsJsonConverter());
            _jsonOptions.Converters.Add(new InvalidFieldErrorJsonConverter());
            _jsonOptions.Converters.Add(new WebFormLanguageJsonConverter());
            _jsonOptions.Converters.Add(new ManageSavedSettingsJsonConverter());
            _jsonOptions.Converters.Add(new ManageSavedSettingsNullableJsonConverter());
            _jsonOptions.Converters.Add(new io.zaldatec.common.Model.PagingJsonConverter());
            _jsonOptions.Converters.Add(new PayloadJsonConverter());
            _jsonOptions.Converters.Add(new PaymentPayerJsonConverter());
            _jsonOptions.Converters.Add(new PaymentWithAccountDetailsJsonConverter());
            _jsonOptions.Converters.Add(new PaymentWithAccountOrderJsonConverter());
            _jsonOptions.Converters.Add(new PaymentWithAccountRecipientJsonConverter());
            _jsonOptions.Converters.Add(new PaymentWithAccountSenderJsonConverter());
            _jsonOptions.Converters.Add(new ProfileJsonConverter());
            _jsonOptions.Converters.Add(new ProfilesPageJsonConverter());
            _jsonOptions.Converters.Add(new RecipientJsonConverter());
            _jsonOptions.Converters.Add(new SenderJsonConverter());
            _jsonOptions.Converters.Add(new ShortTranslationBlockJsonConverter());
            _jsonOptions.Converters.Add(new StandalonePaymentDetailsJsonConverter());
            _jsonOptions.Converters.Add(new StandalonePaymentOrderJsonConverter());
            _jsonOptions.Converters.Add(new StandalonePaymentRecipientJsonConverter());
            _jsonOptions.Converters.Add(new StandingOrderDetailsJsonConverter());
            _jsonOptions.Converters.Add(new TaskJsonConverter());
            _jsonOptions.Converters.Add(new TaskCallbackJsonConverter());
            _jsonOptions.Converters.Add(new TaskCallbacksJsonConverter());
            _jsonOptions.Converters.Add(new TaskPayloadJsonConverter());
            _jsonOptions.Converters.Add(new TaskStatusJsonConverter());
            _jsonOptions.Converters.Add(new TaskStatusNullableJsonConverter());
            _jsonOptions.Converters.Add(new TaskTypeJsonConverter());
            _jsonOptions.Converters.Add(new TaskTypeNullableJsonConverter());
            _jsonOptions.Converters.Add(new TasksPageJsonConverter());
            _jsonOptions.Converters.Add(new TextJsonConverter());
            _jsonOptions.Converters.Add(new TextColorJsonConverter());
            _jsonOptions.Converters.Add(new TranslationJsonConverter());
            _jsonOptions.Converters.Add(new TranslationBlockJsonConverter());
            _jsonOptions.Converters.Add(new TranslationSetJsonConverter());
            _jsonOptions.Converters.Add(new TranslationSetsPageJsonConverter());
            _jsonOptions.Converters.Add(new UserMetadataJsonConverter());
            _jsonOptions.Converters.Add(new ValidationErrorJsonConverter());
            _jsonOptions.Converters.Add(new WebFormJsonConverter());
            _jsonOptions.Converters.Add(new WebFormCompletedCallbackJsonConverter());
            _jsonOptions.Converters.Add(new WebFormInfoJsonConverter());
            _jsonOptions.Converters.Add(new WebFormStatusJsonConverter());
            _jsonOptions.Converters.Add(new WebFormStatusNullableJsonConverter());
            _jsonOptions.Converters.Add(new WebFormTypeJsonConverter());
            _jsonOptions.Converters.Add(new WebFormTypeNullableJsonConverter());
            _jsonOptions.Converters.Add(new WebFormsPageJsonConverter());

            // Each event container is a singleton, so every resolution from one container returns
            // the same object and handlers attached once stay attached, while the API classes are
            // transient and newly created each time they are resolved.
            services.AddSingleton<AccountInformationServicesApiEvents>();
            // AddApiHttpClients later registers these same interfaces again as typed HttpClients;
            // when a single service is resolved, the container uses the last registration.
            services.AddTransient<IAccountInformationServicesApi, AccountInformationServicesApi>();
            services.AddSingleton<CustomisationProfilesApiEvents>();
            services.AddTransient<ICustomisationProfilesApi, CustomisationProfilesApi>();
            services.AddSingleton<CustomisationTranslationsApiEvents>();
            services.AddTransient<ICustomisationTranslationsApi, CustomisationTranslationsApi>();
            services.AddSingleton<PaymentInitiationServicesApiEvents>();
            services.AddTransient<IPaymentInitiationServicesApi, PaymentInitiationServicesApi>();
            services.AddSingleton<TasksApiEvents>();
            services.AddTransient<ITasksApi, TasksApi>();
            services.AddSingleton<WebFormsApiEvents>();
            services.AddTransient<IWebFormsApi, WebFormsApi>();
        }

        /// <summary>
        /// Adds HttpClients for the endpoints defined in the service collection
        /// </summary>
        /// <param name="client">Set an optional HttpClient delegate for setup</param>
        /// <param name="builder">Chain an optional IHttpClientBuilder delegate</param>
        /// <returns>An instance of <see cref="HostConfiguration"/></returns>
        public HostConfiguration AddApiHttpClients(Action<System.Net.Http.HttpClient> client = default, Action<IHttpClientBuilder> builder = default)
        {
            // Only a null delegate is replaced, so a caller-supplied delegate takes the place of
            // this default entirely and must set BaseAddress itself if requests rely on it.
            if (client == null)
                client = c =>
                {
                    // Sandbox default; it applies to all six clients registered below because the
                    // same delegate is passed to each.
                    c.BaseAddress = new Uri("https://webform-sandbox.zaldatec.io");
                };

            // The builders are collected first so the optional builder delegate can run over every
            // client after all six are registered.
            List<IHttpClientBuilder> addedApiHttpClients = new List<IHttpClientBuilder>();
            addedApiHttpClients.Add(_services.AddHttpClient<IAccountInformationServicesApi, AccountInformationServicesApi>(client));
            addedApiHttpClients.Add(_services.AddHttpClient<ICustomisationProfilesApi, CustomisationProfilesApi>(client));
            addedApiHttpClients.Add(_services.AddHttpClient<ICustomisationTranslationsApi, CustomisationTranslationsApi>(client));
            addedApiHttpClients.Add(_services.AddHttpClient<IPaymentInitiationServicesApi, PaymentInitiationServicesApi>(client));
            addedApiHttpClients.Add(_services.AddHttpClient<ITasksApi, TasksApi>(client));
            addedApiHttpClients.Add(_services.AddHttpClient<IWebFormsApi, WebFormsApi>(client));
            // With a null builder nothing more is configured; otherwise the delegate runs once per
            // client, six calls in registration order.
            if (builder != null)
                foreach(var instance in addedApiHttpClients)
                    builder(instance);
            
            // Set only after every registration and builder call has completed, so an exception
            // thrown by the builder delegate leaves it false.
            HttpClientsAdded = true;
            
            // Returns this instance so the call can be chained with ConfigureJsonOptions or
            // AddTokens.
            return this;
        }

        /// <summary>
        /// Configures the JsonSerializerOptions
        /// </summary>
        /// <param name="options"></param>
        /// <returns>An instance of <see cref="HostConfiguration"/></returns>
        public HostConfiguration ConfigureJsonOptions(Action<JsonSerializerOptions> options)
        {
            // Runs the delegate right away on the shared options object rather than storing it; a
            // null delegate throws NullReferenceException here, and options already used for
            // serialization reject changes.
            options(_jsonOptions);

            return this;
        }

        /// <summary>
        /// Adds tokens to the <see cref="TokenContainer{TTokenBase}"/>
        /// </summary>
        /// <typeparam name="TTokenBase"></typeparam>
        /// <param name="token"></param>
        /// <returns>An instance of <see cref="HostConfiguration"/></returns>
        public HostConfiguration AddTokens<TTokenBase>(TTokenBase token) where TTokenBase : TokenBase
        {
            // Wraps the single token in a one-element collection and delegates, so both overloads
            // register tokens the same way.
            return AddTokens([token]);
        }

        /// <summary>
        /// Adds tokens to the <see cref="TokenContainer{TTokenBase}"/>
        /// </summary>
        /// <typeparam name="TTokenBase"></typeparam>
        /// <param name="tokens"></param>
        /// <returns>An instance of <see cref="HostConfiguration"/></returns>
        public HostConfiguration AddTokens<TTokenBase>(IEnumerable<TTokenBase> tokens) where TTokenBase : TokenBase
        {
            // The container is built here, once, from the tokens given at configuration time; how
            // it holds them is up to TokenContainer.
            var container = new TokenContainer<TTokenBase>(tokens);

            // The factory returns that prebuilt container on every resolution. Calling AddTokens
            // again for the same TTokenBase adds another registration, and resolving a single one
            // returns the latest.
            _services.AddSingleton<TokenContainer<TTokenBase>>(services => container);

            return this;
        }

        /// <summary>
        /// Configures a <see cref="TokenProvider{TTokenBase}"/>
        /// </summary>
        /// <typeparam name="TTokenProvider"></typeparam>
        /// <typeparam name="TTokenBase"></typeparam>
        /// <returns>An instance of <see cref="HostConfiguration"/></returns>
        public HostConfiguration UseProvider<TTokenProvider, TTokenBase>()
            where TTokenProvider : TokenProvider<TTokenBase>
            where TTokenBase : TokenBase
        {
            // The concrete provider is created by the container, with its own constructor
            // dependencies, once on first request.
            _services.AddSingleton<TTokenProvider>();

            // Ensure the token is always provided from the provider
            _services.AddSingleton<TokenProvider<TTokenBase>>(services => services.GetRequiredService<TTokenProvider>());

            // After this, resolving TTokenProvider or TokenProvider<TTokenBase> yields one and the
            // same object.
            return this;
        }
    }
}
