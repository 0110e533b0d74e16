using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.kyc.Api;
using io.zaldatec.kyc.Client;
using io.zaldatec.kyc.Model;
using Microsoft.Extensions.DependencyInjection;

namespace io.zaldatec.kyc.Client;

/// <summary>
/// A class for providing host level configuration
/// </summary>
public class HostConfiguration
{
    private readonly IServiceCollection _services;
    /// <summary>
    /// A single options instance is shared by the serializer provider and every API. Later
    /// ConfigureJsonOptions calls are therefore seen everywhere, as long as they run before the
    /// options are first used for serialization, because System.Text.Json locks an options instance
    /// once it has been used.
    /// </summary>
    private readonly JsonSerializerOptions _jsonOptions = new();

    /// <summary>
    /// Provides a set of initial configuration options for HttpClient instances
    /// </summary>
    /// <param name="services"></param>
    public HostConfiguration(
        IServiceCollection services
    )
    {
        _services = services;
        // The serializer uses the first converter in this list that reports it can handle a type,
        // so the position of each converter matters when more than one could claim the same type.
        _jsonOptions.Converters.Add(new JsonStringEnumConverter());
        _jsonOptions.Converters.Add(new DateTimeJsonConverter());
        _jsonOptions.Converters.Add(new DateTimeNullableJsonConverter());
        _jsonOptions.Converters.Add(new DateOnlyJsonConverter());
        _jsonOptions.Converters.Add(new DateOnlyNullableJsonConverter());
        _jsonOptions.Converters.Add(new AccountHolderTypeEnumJsonConverter());
        _jsonOptions.Converters.Add(new AccountHolderTypeEnumNullableJsonConverter());
        _jsonOptions.Converters.Add(new ErrorCodeEnumJsonConverter());
        _jsonOptions.Converters.Add(new ErrorCodeEnumNullableJsonConverter());
        _jsonOptions.Converters.Add(new ErrorMessageJsonConverter());
        _jsonOptions.Converters.Add(new ErrorMessageUnauthorizedJsonConverter());
        _jsonOptions.Converters.Add(new IbanNameCheckCreateParamsJsonConverter());
        _jsonOptions.Converters.Add(new IbanNameCheckCreateResultJsonConverter());
        _jsonOptions.Converters.Add(new IbanNameCheckItemJsonConverter());
        _jsonOptions.Converters.Add(new IbanNameCheckRequestJsonConverter());
        _jsonOptions.Converters.Add(new IbanNameCheckResultJsonConverter());
        _jsonOptions.Converters.Add(new IbanNameCheckResultNameMatchEnumJsonConverter());
        _jsonOptions.Converters.Add(new IbanNameCheckResultNameMatchEnumNullableJsonConverter());
        _jsonOptions.Converters.Add(new IdentAndPayCallbackEventJsonConverter());
        _jsonOptions.Converters.Add(new IdentAndPayCreateParamsJsonConverter());
        _jsonOptions.Converters.Add(new IdentAndPayCreateResponseJsonConverter());
        _jsonOptions.Converters.Add(new IdentAndPayResultJsonConverter());
        _jsonOptions.Converters.Add(new IdentAndPayResultModelJsonConverter());
        _jsonOptions.Converters.Add(new PaymentCounterpartJsonConverter());
        _jsonOptions.Converters.Add(new StateEnumJsonConverter());
        _jsonOptions.Converters.Add(new StateEnumNullableJsonConverter());

        // The provider is registered as a ready-made singleton, so every resolved API receives
        // this same options object.
        var jsonSerializerOptionsProvider = new JsonSerializerOptionsProvider(_jsonOptions);
        services.AddSingleton(jsonSerializerOptionsProvider);

        // The events classes are singletons, so a handler subscribed once sees calls from every
        // API instance, including typed clients created per request.
        services.AddSingleton<IApiFactory, ApiFactory>();

        services.AddSingleton<IBANNameCheckApiEvents>();
        services.AddSingleton<IdentAndPayApiEvents>();
    }

    /// <summary>
    ///  Configures the HttpClients used for Api's
    /// </summary>
    /// <param name="client"></param>
    /// <param name="builder"></param>
    /// <returns></returns>
    public HostConfiguration AddApiHttpClients(
        Action<HttpClient>? client = null,
        Action<IHttpClientBuilder>? builder = null)
    {
        // This default applies only when the caller passes no action. A caller action replaces it
        // completely and must then set BaseAddress, because the APIs dereference BaseAddress on
        // every call.
        client ??= c => c.BaseAddress = new Uri("https://identservice-staging.example/api/v1");

        var httpClients = new List<IHttpClientBuilder>();

        // Both typed clients get the same configuration action, so they share one base address.
        httpClients.Add(_services.AddHttpClient<IIBANNameCheckApi, IBANNameCheckApi>(client));
        httpClients.Add(_services.AddHttpClient<IIdentAndPayApi, IdentAndPayApi>(client));

        // The builder action runs once per registered client, for example to attach Polly handlers
        // to each one.
        if (builder != null)
            foreach (var builderNext in httpClients)
                builder(builderNext);

        HttpClientsAdded = true;

        return this;
    }

    /// <summary>
    /// <inheritdoc cref="JsonOptions" path="/summary"/>
    /// </summary>
    /// <param name="options"></param>
    /// <returns></returns>
    public HostConfiguration ConfigureJsonOptions(Action<JsonSerializerOptions> options)
    {
        // This mutates the same instance that was handed to the provider in the constructor, so it
        // has to happen before the first request is serialized.
        options(_jsonOptions);
        return this;
    }

    internal bool HttpClientsAdded { get; private set; } = default!;

    /// <summary>
    /// Provides a set of configuration options for Json Serializing and Deserializing
    /// </summary>
    public JsonSerializerOptions JsonOptions => _jsonOptions;

    /// <summary>
    /// Adds one or more TokenBase for setting or obtaining API tokens.
    /// </summary>
    /// <param name="token"></param>
    /// <typeparam name="TTokenBase"></typeparam>
    /// <returns></returns>
    public HostConfiguration AddTokens<TTokenBase>(TTokenBase token)
        where TTokenBase : TokenBase
    {
        // The single-token overload wraps the token in a one-element array and delegates.
        return AddTokens(new[] { token });
    }

    /// <summary>
    /// Adds one or more tokens for setting or obtaining API tokens
    /// </summary>
    /// <param name="tokens"></param>
    /// <typeparam name="TTokenBase"></typeparam>
    /// <returns></returns>
    public HostConfiguration AddTokens<TTokenBase>(IEnumerable<TTokenBase> tokens)
        where TTokenBase : TokenBase
    {
        // The container is built once, here, from the tokens supplied. Each call registers another
        // singleton, and a plain GetService resolves the last registration.
        var container = new TokenContainer<TTokenBase>(tokens);

        // The factory returns the captured container, so every resolve yields the same instance.
        _services.AddSingleton(services => container);

        return this;
    }

    /// <summary>
    /// Configures the HttpClients and Api's to use the specified token provider.
    /// </summary>
    /// <typeparam name="TTokenProvider"></typeparam>
    /// <typeparam name="TTokenBase"></typeparam>
    /// <returns></returns>
    public HostConfiguration UseProvider<TTokenProvider, TTokenBase>()
        where TTokenProvider : TokenProvider<TTokenBase>
        where TTokenBase : TokenBase
    {
        // The provider is registered under its concrete type and forwarded to the base type, so
        // both resolve to one shared instance instead of two separate ones.
        _services.AddSingleton<TTokenProvider>();
        _services.AddSingleton<TokenProvider<TTokenBase>>(services => services.GetRequiredService<TTokenProvider>());

        return this;
    }
}
