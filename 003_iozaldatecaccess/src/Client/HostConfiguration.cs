/*
 * Sets up dependency-injection registrations and JSON settings for a set of API clients. The
 * constructor fills one JsonSerializerOptions instance with converters and registers every API
 * interface with its events class, so creating the object already changes the service collection.
 * The fluent methods then add typed HttpClient registrations, adjust the JSON options, and
 * register token containers and token providers. Each of them returns the same instance so calls
 * can be chained. All registrations go into the IServiceCollection passed to the constructor, and
 * the options exposed through JsonOptions are the same object the converters were added to.
 */
using io.zaldatec.access.Api;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

using Microsoft.Extensions.DependencyInjection;

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;

#pragma warning disable CS1591

namespace io.zaldatec.access.Client
{
    /// <summary>
    /// Provides hosting configuration for io.zaldatec.access
    /// </summary>
    public class HostConfiguration
    {
        /// <summary>
        /// The service collection given to the constructor. Every later fluent call adds to this
        /// same collection, so this object is only useful while that collection is still being
        /// built, before a provider is created from it.
        /// </summary>
        private readonly IServiceCollection _services;

        /// <summary>
        /// One options instance is created per HostConfiguration and shared by the constructor,
        /// JsonOptions and ConfigureJsonOptions. It starts with default System.Text.Json settings,
        /// and everything beyond those defaults comes from the converters added in the constructor.
        /// </summary>
        private readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions();

        /// <summary>
        /// Creates a new <see cref="HostConfiguration"/> instance.
        /// </summary>
        /// <param name="services"></param>
        public HostConfiguration(IServiceCollection services)
        {
            // The field keeps the collection for the fluent methods below, while the rest of the
            // constructor registers through the parameter itself. Both refer to the same
            // collection, so the order of registrations across constructor and methods matters.
            _services = services;

            // System.Text.Json uses the first converter in this list whose CanConvert accepts a
            // type. The order of these Add calls therefore decides which converter wins whenever
            // two of them could handle the same type. This converter goes first and writes enum
            // values as their names instead of their numbers.
            _jsonOptions.Converters.Add(new JsonStringEnumConverter());
            // These date converters come from the shared common client namespace. Each value type
            // has its own nullable counterpart, because a converter registered for a value type
            // does not cover its Nullable form, which needs its own entry.
            _jsonOptions.Converters.Add(new io.zaldatec.common.Client.DateTimeJsonConverter());
            _jsonOptions.Converters.Add(new io.zaldatec.common.Client.DateTimeNullableJsonConverter());
            _jsonOptions.Converters.Add(new io.zaldatec.common.Client.DateOnlyJsonConverter());
            _jsonOptions.Converters.Add(new io.zaldatec.common.Client.DateOnlyNullableJsonConverter());

            // One converter per model type of this API, in roughly alphabetical order. Types that
            // can appear as nullable values get a second Nullable converter next to the plain one.
            // Adding a model type to the API without adding its converter here leaves that type to
            // default serialization.
            _jsonOptions.Converters.Add(new AccessTokenJsonConverter());
            _jsonOptions.Converters.Add(new AccountJsonConverter());
            _jsonOptions.Converters.Add(new AccountCapabilityJsonConverter());
            _jsonOptions.Converters.Add(new AccountCapabilityNullableJsonConverter());
            _jsonOptions.Converters.Add(new AccountInterfaceJsonConverter());
            _jsonOptions.Converters.Add(new AccountInterfacePaymentCapabilitiesJsonConverter());
            _jsonOptions.Converters.Add(new AccountListJsonConverter());
            _jsonOptions.Converters.Add(new AccountParamsJsonConverter());
            _jsonOptions.Converters.Add(new AccountReferenceJsonConverter());
            _jsonOptions.Converters.Add(new AccountStatusJsonConverter());
            _jsonOptions.Converters.Add(new AccountStatusNullableJsonConverter());
            _jsonOptions.Converters.Add(new AccountTypeJsonConverter());
            _jsonOptions.Converters.Add(new AccountTypeNullableJsonConverter());
            _jsonOptions.Converters.Add(new BadCredentialsErrorJsonConverter());
            _jsonOptions.Converters.Add(new BankJsonConverter());
            _jsonOptions.Converters.Add(new BankConnectionJsonConverter());
            _jsonOptions.Converters.Add(new BankConnectionInterfaceJsonConverter());
            _jsonOptions.Converters.Add(new BankConnectionListJsonConverter());
            _jsonOptions.Converters.Add(new BankConnectionOwnerJsonConverter());
            _jsonOptions.Converters.Add(new BankConsentJsonConverter());
            _jsonOptions.Converters.Add(new BankConsentStatusJsonConverter());
            _jsonOptions.Converters.Add(new BankConsentStatusNullableJsonConverter());
            _jsonOptions.Converters.Add(new BankGroupJsonConverter());
            _jsonOptions.Converters.Add(new BankImageJsonConverter());
            _jsonOptions.Converters.Add(new BankInterfaceJsonConverter());
            _jsonOptions.Converters.Add(new BankInterfaceAisCapabilitiesJsonConverter());
            _jsonOptions.Converters.Add(new BankInterfaceLoginFieldJsonConverter());
            _jsonOptions.Converters.Add(new BankInterfacePaymentCapabilitiesJsonConverter());
            _jsonOptions.Converters.Add(new BankInterfacePaymentConstraintsJsonConverter());
            _jsonOptions.Converters.Add(new BankInterfacePropertyJsonConverter());
            _jsonOptions.Converters.Add(new BankInterfacePropertyNullableJsonConverter());
            _jsonOptions.Converters.Add(new BankSideStandingOrderJsonConverter());
            _jsonOptions.Converters.Add(new BankingInterfaceJsonConverter());
            _jsonOptions.Converters.Add(new BankingInterfaceNullableJsonConverter());
            _jsonOptions.Converters.Add(new BgStandingOrderFrequencyJsonConverter());
            _jsonOptions.Converters.Add(new BgStandingOrderFrequencyNullableJsonConverter());
            _jsonOptions.Converters.Add(new CashFlowJsonConverter());
            _jsonOptions.Converters.Add(new CashFlowListJsonConverter());
            _jsonOptions.Converters.Add(new CategorizationCheckResultJsonConverter());
            _jsonOptions.Converters.Add(new CategorizationCheckResultsJsonConverter());
            _jsonOptions.Converters.Add(new CategorizationRuleDirectionJsonConverter());
            _jsonOptions.Converters.Add(new CategorizationRuleDirectionNullableJsonConverter());
            _jsonOptions.Converters.Add(new CategorizationStatusJsonConverter());
            _jsonOptions.Converters.Add(new CategorizationStatusNullableJsonConverter());
            _jsonOptions.Converters.Add(new CategoryJsonConverter());
            _jsonOptions.Converters.Add(new CategoryParamsJsonConverter());
            _jsonOptions.Converters.Add(new CertisTransactionDataJsonConverter());
            _jsonOptions.Converters.Add(new ChangeClientCredentialsParamsJsonConverter());
            _jsonOptions.Converters.Add(new CheckCategorizationDataJsonConverter());
            _jsonOptions.Converters.Add(new CheckCategorizationTransactionDataJsonConverter());
            _jsonOptions.Converters.Add(new ClientConfigurationJsonConverter());
            _jsonOptions.Converters.Add(new ClientConfigurationParamsJsonConverter());
            _jsonOptions.Converters.Add(new ConnectInterfaceParamsJsonConverter());
            _jsonOptions.Converters.Add(new CounterpartAddressDataJsonConverter());
            _jsonOptions.Converters.Add(new CreateDirectDebitParamsJsonConverter());
            _jsonOptions.Converters.Add(new CreateMoneyTransferParamsJsonConverter());
            _jsonOptions.Converters.Add(new CreateStandingOrderParamsJsonConverter());
            // These Currency converters are fully qualified because they come from the shared
            // common model namespace rather than this API's Model namespace. The qualification
            // selects that namespace explicitly instead of relying on the using directives.
            _jsonOptions.Converters.Add(new io.zaldatec.common.Model.CurrencyJsonConverter());
            _jsonOptions.Converters.Add(new io.zaldatec.common.Model.CurrencyNullableJsonConverter());
            _jsonOptions.Converters.Add(new DailyBalanceJsonConverter());
            _jsonOptions.Converters.Add(new DailyBalanceListJsonConverter());
            _jsonOptions.Converters.Add(new DeleteConsentJsonConverter());
            _jsonOptions.Converters.Add(new DeleteConsentResultJsonConverter());
            _jsonOptions.Converters.Add(new DeleteConsentResultNullableJsonConverter());
            _jsonOptions.Converters.Add(new DirectDebitOrderParamsJsonConverter());
            _jsonOptions.Converters.Add(new DirectDebitSequenceTypeJsonConverter());
            _jsonOptions.Converters.Add(new DirectDebitSequenceTypeNullableJsonConverter());
            _jsonOptions.Converters.Add(new DirectDebitTypeJsonConverter());
            _jsonOptions.Converters.Add(new DirectDebitTypeNullableJsonConverter());
            _jsonOptions.Converters.Add(new DomesticMoneyTransferConstraintsJsonConverter());
            _jsonOptions.Converters.Add(new DomesticMoneyTransferMandatoryFieldsJsonConverter());
            _jsonOptions.Converters.Add(new EditBankConnectionParamsJsonConverter());
            _jsonOptions.Converters.Add(new EditCategoryParamsJsonConverter());
            _jsonOptions.Converters.Add(new EditTppCredentialParamsJsonConverter());
            _jsonOptions.Converters.Add(new EnabledProductsJsonConverter());
            _jsonOptions.Converters.Add(new ErrorCodeJsonConverter());
            _jsonOptions.Converters.Add(new ErrorCodeNullableJsonConverter());
            _jsonOptions.Converters.Add(new ErrorDetailsJsonConverter());
            _jsonOptions.Converters.Add(new ErrorMessageJsonConverter());
            _jsonOptions.Converters.Add(new ErrorTypeJsonConverter());
            _jsonOptions.Converters.Add(new ErrorTypeNullableJsonConverter());
            _jsonOptions.Converters.Add(new ExecutePasswordChangeParamsJsonConverter());
            _jsonOptions.Converters.Add(new ISO3166Alpha2CodesJsonConverter());
            _jsonOptions.Converters.Add(new ISO3166Alpha2CodesNullableJsonConverter());
            _jsonOptions.Converters.Add(new IbanRuleJsonConverter());
            _jsonOptions.Converters.Add(new IbanRuleIdentifiersParamsJsonConverter());
            _jsonOptions.Converters.Add(new IbanRuleListJsonConverter());
            _jsonOptions.Converters.Add(new IbanRuleParamsJsonConverter());
            _jsonOptions.Converters.Add(new IbanRulesParamsJsonConverter());
            _jsonOptions.Converters.Add(new IdentifierListJsonConverter());
            _jsonOptions.Converters.Add(new ImportBankConnectionParamsJsonConverter());
            _jsonOptions.Converters.Add(new KeywordRuleJsonConverter());
            _jsonOptions.Converters.Add(new KeywordRuleIdentifiersParamsJsonConverter());
            _jsonOptions.Converters.Add(new KeywordRuleListJsonConverter());
            _jsonOptions.Converters.Add(new KeywordRuleParamsJsonConverter());
            _jsonOptions.Converters.Add(new KeywordRulesParamsJsonConverter());
            _jsonOptions.Converters.Add(new LabelJsonConverter());
            _jsonOptions.Converters.Add(new LabelParamsJsonConverter());
            _jsonOptions.Converters.Add(new LanguageJsonConverter());
            _jsonOptions.Converters.Add(new LanguageNullableJsonConverter());
            _jsonOptions.Converters.Add(new LoginCredentialJsonConverter());
            _jsonOptions.Converters.Add(new LoginCredentialResourceJsonConverter());
            _jsonOptions.Converters.Add(new MandatorLicenseJsonConverter());
            _jsonOptions.Converters.Add(new MandatorLicenseNullableJsonConverter());
            _jsonOptions.Converters.Add(new MockAccountDataJsonConverter());
            _jsonOptions.Converters.Add(new MockBankConnectionUpdateJsonConverter());
            _jsonOptions.Converters.Add(new MockBatchUpdateParamsJsonConverter());
            _jsonOptions.Converters.Add(new MoneyTransferOrderParamsJsonConverter());
            _jsonOptions.Converters.Add(new MonthlyUserStatsJsonConverter());
            _jsonOptions.Converters.Add(new MsaStatusJsonConverter());
            _jsonOptions.Converters.Add(new MsaStatusNullableJsonConverter());
            _jsonOptions.Converters.Add(new MultiStepAuthenticationCallbackJsonConverter());
            _jsonOptions.Converters.Add(new MultiStepAuthenticationChallengeJsonConverter());
            _jsonOptions.Converters.Add(new NewTransactionJsonConverter());
            _jsonOptions.Converters.Add(new NonEuroAccountHandlingJsonConverter());
            _jsonOptions.Converters.Add(new NonEuroAccountHandlingNullableJsonConverter());
            _jsonOptions.Converters.Add(new NotificationRuleJsonConverter());
            _jsonOptions.Converters.Add(new NotificationRuleListJsonConverter());
            _jsonOptions.Converters.Add(new NotificationRuleParamsJsonConverter());
            _jsonOptions.Converters.Add(new OrderInitiationStatusJsonConverter());
            _jsonOptions.Converters.Add(new OrderInitiationStatusNullableJsonConverter());
            _jsonOptions.Converters.Add(new PageableBankGroupListJsonConverter());
            _jsonOptions.Converters.Add(new PageableBankListJsonConverter());
            _jsonOptions.Converters.Add(new PageableBankSideStandingOrderResourcesJsonConverter());
            _jsonOptions.Converters.Add(new PageableCategoryListJsonConverter());
            _jsonOptions.Converters.Add(new PageableIbanRuleListJsonConverter());
            _jsonOptions.Converters.Add(new PageableKeywordRuleListJsonConverter());
            _jsonOptions.Converters.Add(new PageableLabelListJsonConverter());
            _jsonOptions.Converters.Add(new PageablePaymentResourcesJsonConverter());
            _jsonOptions.Converters.Add(new PageablePendingTransactionResourcesJsonConverter());
            _jsonOptions.Converters.Add(new PageableSecurityListJsonConverter());
            _jsonOptions.Converters.Add(new PageableStandingOrderResourcesJsonConverter());
            _jsonOptions.Converters.Add(new PageableTppAuthenticationGroupResourcesJsonConverter());
            _jsonOptions.Converters.Add(new PageableTppCertificateListJsonConverter());
            _jsonOptions.Converters.Add(new PageableTppCredentialResourcesJsonConverter());
            _jsonOptions.Converters.Add(new PageableTransactionListJsonConverter());
            _jsonOptions.Converters.Add(new PageableUserInfoListJsonConverter());
            // The paging converter is also taken from the shared common model namespace, so the
            // paging objects inside the Pageable list types above are handled by the shared
            // converter.
            _jsonOptions.Converters.Add(new io.zaldatec.common.Model.PagingJsonConverter());
            _jsonOptions.Converters.Add(new PasswordChangingResourceJsonConverter());
            _jsonOptions.Converters.Add(new PaymentJsonConverter());
            _jsonOptions.Converters.Add(new PaymentTypeJsonConverter());
            _jsonOptions.Converters.Add(new PaymentTypeNullableJsonConverter());
            _jsonOptions.Converters.Add(new PaypalTransactionDataJsonConverter());
            _jsonOptions.Converters.Add(new PendingTransactionJsonConverter());
            _jsonOptions.Converters.Add(new PreferredConsentTypeJsonConverter());
            _jsonOptions.Converters.Add(new PreferredConsentTypeNullableJsonConverter());
            _jsonOptions.Converters.Add(new ProductJsonConverter());
            _jsonOptions.Converters.Add(new ProductNullableJsonConverter());
            _jsonOptions.Converters.Add(new RemoveInterfaceParamsJsonConverter());
            _jsonOptions.Converters.Add(new RequestPasswordChangeParamsJsonConverter());
            _jsonOptions.Converters.Add(new ResponseMessageJsonConverter());
            _jsonOptions.Converters.Add(new SecurityJsonConverter());
            _jsonOptions.Converters.Add(new SecurityPositionQuantityNominalTypeJsonConverter());
            _jsonOptions.Converters.Add(new SecurityPositionQuantityNominalTypeNullableJsonConverter());
            _jsonOptions.Converters.Add(new SecurityPositionQuoteTypeJsonConverter());
            _jsonOptions.Converters.Add(new SecurityPositionQuoteTypeNullableJsonConverter());
            _jsonOptions.Converters.Add(new SepaMoneyTransferConstraintsJsonConverter());
            _jsonOptions.Converters.Add(new SepaMoneyTransferCounterpartAddressMandatoryFieldsJsonConverter());
            _jsonOptions.Converters.Add(new SepaMoneyTransferMandatoryFieldsJsonConverter());
            _jsonOptions.Converters.Add(new SplitTransactionsParamsJsonConverter());
            _jsonOptions.Converters.Add(new StandingOrderJsonConverter());
            _jsonOptions.Converters.Add(new StandingOrderFrequencyJsonConverter());
            _jsonOptions.Converters.Add(new StandingOrderFrequencyNullableJsonConverter());
            _jsonOptions.Converters.Add(new SubTransactionParamsJsonConverter());
            _jsonOptions.Converters.Add(new SubmitPaymentParamsJsonConverter());
            _jsonOptions.Converters.Add(new SubmitStandingOrderParamsJsonConverter());
            _jsonOptions.Converters.Add(new SwitchApiVersionParamsJsonConverter());
            _jsonOptions.Converters.Add(new TppAuthenticationGroupJsonConverter());
            _jsonOptions.Converters.Add(new TppCertificateJsonConverter());
            _jsonOptions.Converters.Add(new TppCertificateParamsJsonConverter());
            _jsonOptions.Converters.Add(new TppCertificateTypeJsonConverter());
            _jsonOptions.Converters.Add(new TppCertificateTypeNullableJsonConverter());
            _jsonOptions.Converters.Add(new TppCredentialsJsonConverter());
            _jsonOptions.Converters.Add(new TppCredentialsParamsJsonConverter());
            _jsonOptions.Converters.Add(new TrainCategorizationDataJsonConverter());
            _jsonOptions.Converters.Add(new TrainCategorizationTransactionDataJsonConverter());
            _jsonOptions.Converters.Add(new TransactionJsonConverter());
            _jsonOptions.Converters.Add(new TransactionDirectionJsonConverter());
            _jsonOptions.Converters.Add(new TransactionDirectionNullableJsonConverter());
            _jsonOptions.Converters.Add(new TriggerCategorizationParamsJsonConverter());
            _jsonOptions.Converters.Add(new TwoStepProcedureJsonConverter());
            _jsonOptions.Converters.Add(new UpdateBankConnectionParamsJsonConverter());
            _jsonOptions.Converters.Add(new UpdateMultipleTransactionsParamsJsonConverter());
            _jsonOptions.Converters.Add(new UpdateResultJsonConverter());
            _jsonOptions.Converters.Add(new UpdateResultStatusJsonConverter());
            _jsonOptions.Converters.Add(new UpdateResultStatusNullableJsonConverter());
            _jsonOptions.Converters.Add(new UpdateTransactionsParamsJsonConverter());
            _jsonOptions.Converters.Add(new UserJsonConverter());
            _jsonOptions.Converters.Add(new UserCreateParamsJsonConverter());
            _jsonOptions.Converters.Add(new UserIdentifiersListJsonConverter());
            _jsonOptions.Converters.Add(new UserIdentifiersParamsJsonConverter());
            _jsonOptions.Converters.Add(new UserInfoJsonConverter());
            _jsonOptions.Converters.Add(new UserUpdateParamsJsonConverter());
            _jsonOptions.Converters.Add(new V2OrderInitiationStatusJsonConverter());
            _jsonOptions.Converters.Add(new V2OrderInitiationStatusNullableJsonConverter());
            _jsonOptions.Converters.Add(new VerificationStatusResourceJsonConverter());

            // These two list converters are added after the alphabetical block. Because converters
            // are tried in list order, they come after every converter added above.
            _jsonOptions.Converters.Add(new BankInterfacePropertyListJsonConverter());
            _jsonOptions.Converters.Add(new AccountCapabilityListJsonConverter());

            // The factory is registered once as a singleton, so every consumer that resolves
            // IApiFactory gets the same instance for the provider's lifetime.
            services.AddSingleton<IApiFactory, ApiFactory>();
            // Each events class is a singleton, while its API class, registered on the next line,
            // is transient. Every API instance resolved from the container therefore receives the
            // one shared events object for its area.
            services.AddSingleton<AccountsApiEvents>();
            // Transient means a new API object is built on each resolution. If AddApiHttpClients
            // is called later, its typed-client registration for the same interface is added after
            // this one, and the last registration is the one used when a single service is
            // resolved.
            services.AddTransient<IAccountsApi, AccountsApi>();
            services.AddSingleton<AuthorizationApiEvents>();
            services.AddTransient<IAuthorizationApi, AuthorizationApi>();
            services.AddSingleton<BankConnectionsApiEvents>();
            services.AddTransient<IBankConnectionsApi, BankConnectionsApi>();
            services.AddSingleton<BanksApiEvents>();
            services.AddTransient<IBanksApi, BanksApi>();
            services.AddSingleton<CategoriesApiEvents>();
            services.AddTransient<ICategoriesApi, CategoriesApi>();
            services.AddSingleton<ClientConfigurationApiEvents>();
            services.AddTransient<IClientConfigurationApi, ClientConfigurationApi>();
            services.AddSingleton<LabelsApiEvents>();
            services.AddTransient<ILabelsApi, LabelsApi>();
            services.AddSingleton<MandatorAdministrationApiEvents>();
            services.AddTransient<IMandatorAdministrationApi, MandatorAdministrationApi>();
            services.AddSingleton<MocksAndTestsApiEvents>();
            services.AddTransient<IMocksAndTestsApi, MocksAndTestsApi>();
            services.AddSingleton<NotificationRulesApiEvents>();
            services.AddTransient<INotificationRulesApi, NotificationRulesApi>();
            services.AddSingleton<PaymentsApiEvents>();
            services.AddTransient<IPaymentsApi, PaymentsApi>();
            services.AddSingleton<PendingTransactionsApiEvents>();
            services.AddTransient<IPendingTransactionsApi, PendingTransactionsApi>();
            services.AddSingleton<SecuritiesApiEvents>();
            services.AddTransient<ISecuritiesApi, SecuritiesApi>();
            services.AddSingleton<StandingOrdersApiEvents>();
            services.AddTransient<IStandingOrdersApi, StandingOrdersApi>();
            services.AddSingleton<TPPCertificatesApiEvents>();
            services.AddTransient<ITPPCertificatesApi, TPPCertificatesApi>();
            services.AddSingleton<TPPCredentialsApiEvents>();
            services.AddTransient<ITPPCredentialsApi, TPPCredentialsApi>();
            services.AddSingleton<TransactionsApiEvents>();
            services.AddTransient<ITransactionsApi, TransactionsApi>();
            services.AddSingleton<UsersApiEvents>();
            services.AddTransient<IUsersApi, UsersApi>();
        }

        /// <summary>
        /// Adds http clients and default client configurations for the APIs to the service collection.
        /// </summary>
        /// <param name="client"></param>
        /// <param name="builder"></param>
        /// <returns></returns>
        public HostConfiguration AddApiHttpClients
        (
            Action<HttpClient> client = null,
            Action<IHttpClientBuilder> builder = null
        )
        {
            // When no HttpClient setup is passed, a default that only sets a fixed sandbox base
            // address is used. When the caller passes their own action, this default is skipped
            // entirely, so that action must set BaseAddress itself if the APIs need one.
            if (client == null)
                client = c => { c.BaseAddress = new Uri("https://sandbox.zaldatec.io"); };

            // The builders are collected so that the optional builder callback can be applied to
            // every client after all of them are registered, rather than being repeated inside
            // each call.
            var clientBuilders = new List<IHttpClientBuilder>();

            // AddHttpClient with interface and implementation registers a typed client. Resolving
            // the interface then builds the implementation with an HttpClient from
            // IHttpClientFactory, configured by the client action. These registrations come after
            // the plain transient ones from the constructor, so they are the ones used on
            // resolution. The 18 interfaces here match the 18 registered in the constructor.
            clientBuilders.Add(_services.AddHttpClient<IAccountsApi, AccountsApi>(client));
            clientBuilders.Add(_services.AddHttpClient<IAuthorizationApi, AuthorizationApi>(client));
            clientBuilders.Add(_services.AddHttpClient<IBankConnectionsApi, BankConnectionsApi>(client));
            clientBuilders.Add(_services.AddHttpClient<IBanksApi, BanksApi>(client));
            clientBuilders.Add(_services.AddHttpClient<ICategoriesApi, CategoriesApi>(client));
            clientBuilders.Add(_services.AddHttpClient<IClientConfigurationApi, ClientConfigurationApi>(client));
            clientBuilders.Add(_services.AddHttpClient<ILabelsApi, LabelsApi>(client));
            clientBuilders.Add(_services.AddHttpClient<IMandatorAdministrationApi, MandatorAdministrationApi>(client));
            clientBuilders.Add(_services.AddHttpClient<IMocksAndTestsApi, MocksAndTestsApi>(client));
            clientBuilders.Add(_services.AddHttpClient<INotificationRulesApi, NotificationRulesApi>(client));
            clientBuilders.Add(_services.AddHttpClient<IPaymentsApi, PaymentsApi>(client));
            clientBuilders.Add(_services.AddHttpClient<IPendingTransactionsApi, PendingTransactionsApi>(client));
            clientBuilders.Add(_services.AddHttpClient<ISecuritiesApi, SecuritiesApi>(client));
            clientBuilders.Add(_services.AddHttpClient<IStandingOrdersApi, StandingOrdersApi>(client));
            clientBuilders.Add(_services.AddHttpClient<ITPPCertificatesApi, TPPCertificatesApi>(client));
            clientBuilders.Add(_services.AddHttpClient<ITPPCredentialsApi, TPPCredentialsApi>(client));
            clientBuilders.Add(_services.AddHttpClient<ITransactionsApi, TransactionsApi>(client));
            clientBuilders.Add(_services.AddHttpClient<IUsersApi, UsersApi>(client));

            // The callback runs once per builder, 18 times in all, so anything it adds applies to
            // every API's HttpClient, such as handlers or policies. With a null callback the
            // clients keep only what the client action set.
            if (builder != null)
                foreach(var clientBuilder in clientBuilders)
                    builder(clientBuilder);

            // Set only after every typed client has been registered; nothing else in this class
            // sets this flag.
            HttpClientsAdded = true;
            return this;
        }

        /// <summary>
        /// Gets a value indicating whether the client HTTP implementation has been provided.
        /// </summary>
        internal bool HttpClientsAdded { get; private set; }

        /// <summary>
        /// Gets the JsonSerializerOptions.
        /// </summary>
        public JsonSerializerOptions JsonOptions
        {
            // Returns the live instance rather than a copy, so changes made through this property
            // affect the options that all later serialization here uses. System.Text.Json locks an
            // options instance after its first use, so changes must be made before then.
            get { return _jsonOptions; }
        }

        /// <summary>
        /// Configures the <see cref="System.Text.Json.JsonSerializerOptions"/>.
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        public HostConfiguration ConfigureJsonOptions(Action<JsonSerializerOptions> options)
        {
            // The action runs immediately on the shared instance, once, before this method
            // returns. Changes to the converter list also change the first-match order described
            // in the constructor. Passing null throws NullReferenceException when the delegate is
            // invoked.
            options(_jsonOptions);
            return this;
        }

        /// <summary>
        /// Adds token.
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public HostConfiguration AddTokens<TTokenBase>(TTokenBase token) where TTokenBase : TokenBase
        {
            // Wraps the single token in a one-element array and hands it to the enumerable
            // overload, so both overloads register tokens the same way.
            return AddTokens(new[] { token });
        }

        /// <summary>
        /// Adds tokens.
        /// </summary>
        /// <param name="tokens"></param>
        /// <returns></returns>
        public HostConfiguration AddTokens<TTokenBase>(IEnumerable<TTokenBase> tokens) where TTokenBase : TokenBase
        {
            // The container is built once, here, when the method is called, not when the service
            // is first resolved.
            var container = new TokenContainer<TTokenBase>(tokens);
            // The factory returns the captured container on every resolution, so all consumers
            // share the one instance built above. Calling this method again with the same token
            // type adds another registration, and the newer one is used for single-service
            // resolution.
            _services.AddSingleton(services => container);
            return this;
        }

        /// <summary>
        /// Configures the access token provider.
        /// </summary>
        /// <typeparam name="TTokenProvider"></typeparam>
        /// <returns></returns>
        public HostConfiguration UseProvider<TTokenProvider, TTokenBase>()
            where TTokenProvider : TokenProvider<TTokenBase>
            where TTokenBase : TokenBase
        {
            // Registers the concrete provider as a singleton that the container constructs itself,
            // so its constructor dependencies must be resolvable from the same service collection.
            _services.AddSingleton<TTokenProvider>();
            // Forwards the base TokenProvider type to the concrete singleton registered on the
            // previous line. Code that asks for TokenProvider and code that asks for the concrete
            // type therefore get the same object. Registering the base type directly against the
            // implementation would create a second, separate instance with its own state.
            _services.AddSingleton<TokenProvider<TTokenBase>>(services => services.GetRequiredService<TTokenProvider>());
            return this;
        }
    }
}
