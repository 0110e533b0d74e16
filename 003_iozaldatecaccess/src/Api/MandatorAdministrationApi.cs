using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Text.Json;
using System.Web;
using Microsoft.Extensions.Logging;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class MandatorAdministrationApi : IMandatorAdministrationApi
{
    /// <summary>
    /// Shared by every request and handed to each response wrapper, so request bodies and response
    /// bodies use the same serializer settings.
    /// </summary>
    private JsonSerializerOptions _jsonSerializerOptions;

    /// <summary>
    /// The logger factory
    /// </summary>
    public ILoggerFactory LoggerFactory { get; }

    /// <summary>
    /// The logger
    /// </summary>
    public ILogger<MandatorAdministrationApi> Logger { get; }

    /// <summary>
    /// The <see cref="HttpClient"/>.
    /// </summary>
    public HttpClient HttpClient { get; }

    /// <summary>
    /// The events raised after a response is received or an error occurs.
    /// </summary>
    public MandatorAdministrationApiEvents Events { get; }

    /// <summary>
    /// The token provider.
    /// </summary>
    public TokenProvider<OAuthToken> OauthTokenProvider { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="MandatorAdministrationApi"/> class using Dependency Injection.
    /// </summary>
    public MandatorAdministrationApi(ILogger<MandatorAdministrationApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, MandatorAdministrationApiEvents mandatorAdministrationApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
    {
        // Options are read once from the provider; later changes to the provider's options object
        // are only seen if it returns the same instance.
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        LoggerFactory = loggerFactory;
        // The stored logger is created from the factory, so it uses the factory's configuration
        // for this type's category.
        Logger = LoggerFactory.CreateLogger<MandatorAdministrationApi>();
        HttpClient = httpClient;
        Events = mandatorAdministrationApiEvents;
        OauthTokenProvider = oauthTokenProvider;
    }

    partial void FormatChangeClientCredentials(ChangeClientCredentialsParams changeClientCredentialsParams, Option<string?> xRequestId);
    private void ValidateChangeClientCredentials(ChangeClientCredentialsParams changeClientCredentialsParams, Option<string?> xRequestId)
    {
        // A null body is refused before any token is fetched or request built, so nothing goes
        // over the wire.
        if (changeClientCredentialsParams == null)
            throw new ArgumentNullException(nameof(changeClientCredentialsParams));

        // An unset Option is fine and simply omits the header. Only an explicitly supplied null is
        // an error.
        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
    }

    private void AfterChangeClientCredentialsDefaultImplementation(IChangeClientCredentialsApiResponse apiResponseLocalVar, ChangeClientCredentialsParams changeClientCredentialsParams, Option<string?> xRequestId)
    {
        // The partial hook may set this to true to take over logging. If the hook is not
        // implemented, the call is removed and the default line is always written.
        bool suppressDefaultLog = false;
        AfterChangeClientCredentials(ref suppressDefaultLog, apiResponseLocalVar, changeClientCredentialsParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogInformation("{0,-9} | {1} | {3}", (((IApiResponse)apiResponseLocalVar).DownloadedAt - ((IApiResponse)apiResponseLocalVar).RequestedAt).TotalSeconds, ((IApiResponse)apiResponseLocalVar).StatusCode, ((IApiResponse)apiResponseLocalVar).Path);
    }

    partial void AfterChangeClientCredentials(ref bool suppressDefaultLog, IChangeClientCredentialsApiResponse apiResponseLocalVar, ChangeClientCredentialsParams changeClientCredentialsParams, Option<string?> xRequestId);

    private void OnErrorChangeClientCredentialsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, ChangeClientCredentialsParams changeClientCredentialsParams, Option<string?> xRequestId)
    {
        // The same opt-out pattern as the success hook. A hook that suppresses logging must report
        // the exception itself, or the failure leaves no log entry.
        bool suppressDefaultLog = false;
        OnErrorChangeClientCredentials(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, changeClientCredentialsParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    partial void OnErrorChangeClientCredentials(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, ChangeClientCredentialsParams changeClientCredentialsParams, Option<string?> xRequestId);

    /// <summary>
    /// Change client credentials Change the client id and the client secret of a mandator. The mandator&#39;s name serves as a unique identifier for <b>zaldaTec Access</b>. Thus, using this method, it is possible to select a mandator by its name and change the client credentials on behalf of this mandator. &lt;br&gt;&lt;br&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <param name="changeClientCredentialsParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IChangeClientCredentialsApiResponse"/></returns>
    public async Task<IChangeClientCredentialsApiResponse?> ChangeClientCredentialsOrDefaultAsync(ChangeClientCredentialsParams changeClientCredentialsParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // This wrapper turns every exception into null, including argument validation,
        // cancellation and token failures. A null result therefore cannot tell "not sent" apart
        // from "failed". A 4xx or 5xx still returns a response object, because the inner call
        // never throws for a status code.
        try
        {
            return await ChangeClientCredentialsAsync(changeClientCredentialsParams, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Change client credentials Change the client id and the client secret of a mandator. The mandator&#39;s name serves as a unique identifier for <b>zaldaTec Access</b>. Thus, using this method, it is possible to select a mandator by its name and change the client credentials on behalf of this mandator. &lt;br&gt;&lt;br&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <exception cref="ApplicationException">Thrown when credential are not set or fails to create the API token.</exception>
    /// <exception cref="HttpRequestException">Thrown when fails to make API call.</exception>
    /// <param name="changeClientCredentialsParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IChangeClientCredentialsApiResponse"/></returns>
    public async Task<IChangeClientCredentialsApiResponse> ChangeClientCredentialsAsync(ChangeClientCredentialsParams changeClientCredentialsParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // Created outside the try so the catch can pass its Path to the error hook. If validation
        // throws before the path is assigned, the hook receives the builder's default path, not
        // the endpoint path.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateChangeClientCredentials(changeClientCredentialsParams, xRequestId);

            // Disposing the request also disposes its content, including a caller-supplied stream
            // wrapped in StreamContent.
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // Only host, port and scheme come from BaseAddress; any path on BaseAddress is
                // dropped because Path is overwritten with the absolute endpoint path. A null
                // BaseAddress fails here with a NullReferenceException, which then goes through
                // the error hook.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/mandatorAdmin/changeClientCredentials";

                // Option distinguishes "not passed" from "passed". Only a passed value becomes a
                // header, and a passed null was already rejected by validation.
                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter
                // A Stream argument would be sent as-is. Any other value is serialized with the
                // shared options into a StringContent, whose content type is then replaced below.
                httpRequestMessageLocalVar.Content = (changeClientCredentialsParams as object) is System.IO.Stream stream ? new StreamContent(stream) : new StringContent(System.Text.Json.JsonSerializer.Serialize(changeClientCredentialsParams, _jsonSerializerOptions));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The provider is asked twice and each result writes its own header. Both tokens
                // are kept in the list so the 429 step below can mark every one that was used.
                OAuthToken tokenLocalVar1 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                // Tokens are attached after RequestUri is set and before the send. Whatever
                // UseInHeader writes must be in place before SendAsync, because headers cannot
                // change once the request is in flight.
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                OAuthToken tokenLocalVar2 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar);

                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                // Only overrides the content type when both a type was selected and a body exists.
                // For the GET endpoints no body is created, so no content type is sent.
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                // Taken just before the send. The logged duration therefore runs from here to the
                // response's DownloadedAt and includes the network round trip.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // SendAsync goes through whatever handlers the injected HttpClient carries, such
                // as retry policies. Any retries happen before this method sees a response, and
                // the 429 check below sees only the final status.
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    // The whole body is buffered as a string before any status check, so a large
                    // or slow error body still delays the return. Every status, including 429 and
                    // 500, comes back as a response object rather than an exception.
                    string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    // The response wrapper keeps the body as a string read before the using block
                    // ends. That is why Ok, BadRequest and the other parsers still work after the
                    // HttpResponseMessage is disposed and the method has returned.
                    ChangeClientCredentialsApiResponse apiResponseLocalVar = new ChangeClientCredentialsApiResponse(LoggerFactory.CreateLogger<ChangeClientCredentialsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/api/v2/mandatorAdmin/changeClientCredentials", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterChangeClientCredentialsDefaultImplementation(apiResponseLocalVar, changeClientCredentialsParams, xRequestId);

                    // Handlers run inside the try. An exception thrown by a handler lands in the
                    // catch below, is logged as a send error, raises the error event too, and is
                    // rethrown instead of returning the response.
                    Events.ExecuteOnChangeClientCredentials(apiResponseLocalVar);

                    // On 429 every token attached to this request is put into its rate-limit
                    // state. That is two tokens here, both from the same provider, so the next
                    // GetAsync calls can see the limit. This happens after the events, so a
                    // handler that reads token state still sees the state from before the limit.
                    if (apiResponseLocalVar.StatusCode is HttpStatusCode.TooManyRequests)
                        tokenBaseLocalVars.ForEach(x => x.BeginRateLimit());

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exceptionLocalVar)
        {
            // The path template is passed as well as the built path. The catch also receives
            // cancellations and validation failures, not only transport errors, and logs all of
            // them at error level unless a partial hook suppresses it.
            OnErrorChangeClientCredentialsDefaultImplementation(exceptionLocalVar, "/api/v2/mandatorAdmin/changeClientCredentials", uriBuilderLocalVar.Path, changeClientCredentialsParams, xRequestId);
            Events.ExecuteOnErrorChangeClientCredentials(exceptionLocalVar);
            // A bare throw keeps the original stack trace. The error event has already fired, so
            // callers that also handle events should not report the same failure twice.
            throw;
        }
    }

    partial void FormatCreateIbanRules(IbanRulesParams ibanRulesParams, Option<string?> xRequestId);
    private void ValidateCreateIbanRules(IbanRulesParams ibanRulesParams, Option<string?> xRequestId)
    {
        if (ibanRulesParams == null)
            throw new ArgumentNullException(nameof(ibanRulesParams));

        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
    }

    private void AfterCreateIbanRulesDefaultImplementation(ICreateIbanRulesApiResponse apiResponseLocalVar, IbanRulesParams ibanRulesParams, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        AfterCreateIbanRules(ref suppressDefaultLog, apiResponseLocalVar, ibanRulesParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogInformation("{0,-9} | {1} | {3}", (((IApiResponse)apiResponseLocalVar).DownloadedAt - ((IApiResponse)apiResponseLocalVar).RequestedAt).TotalSeconds, ((IApiResponse)apiResponseLocalVar).StatusCode, ((IApiResponse)apiResponseLocalVar).Path);
    }

    partial void AfterCreateIbanRules(ref bool suppressDefaultLog, ICreateIbanRulesApiResponse apiResponseLocalVar, IbanRulesParams ibanRulesParams, Option<string?> xRequestId);

    private void OnErrorCreateIbanRulesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, IbanRulesParams ibanRulesParams, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        OnErrorCreateIbanRules(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, ibanRulesParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    partial void OnErrorCreateIbanRules(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, IbanRulesParams ibanRulesParams, Option<string?> xRequestId);

    /// <summary>
    /// Create IBAN rules &lt;p&gt;The method takes a list of rules, as well as the name of the client that the rules are meant for.&lt;/p&gt;&lt;p&gt;On success, the method returns a list containing the &lt;b&gt;unique identifiers&lt;/b&gt; of the rules that have been created, in ascending order. These identifiers are guaranteed to be unique for rules of both the &lt;a href&#x3D;\&quot;#operation/createKeywordRules\&quot;&gt;&lt;i&gt;keyword&lt;/i&gt; and &lt;i&gt;IBAN&lt;/i&gt; type&lt;/a&gt;&lt;/p&gt;&lt;p&gt;Note 1: If setting multiple rules and one of the rules causes an error, no rule will be created at all.&lt;/p&gt;&lt;p&gt;Note 2: You can check out the &lt;a href&#x3D;\&quot;#operation/changeClientCredentials\&quot;&gt;changeClientCredentials&lt;/a&gt; method for more detailed information about the mandator and the client identifier, and how they relate to each other.&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <param name="ibanRulesParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="ICreateIbanRulesApiResponse"/></returns>
    public async Task<ICreateIbanRulesApiResponse?> CreateIbanRulesOrDefaultAsync(IbanRulesParams ibanRulesParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        try
        {
            // Any failure, including the server rejecting the whole batch, arrives either as null
            // here or as a non-201 response object. A null result never means an empty rule list.
            return await CreateIbanRulesAsync(ibanRulesParams, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Create IBAN rules &lt;p&gt;The method takes a list of rules, as well as the name of the client that the rules are meant for.&lt;/p&gt;&lt;p&gt;On success, the method returns a list containing the &lt;b&gt;unique identifiers&lt;/b&gt; of the rules that have been created, in ascending order. These identifiers are guaranteed to be unique for rules of both the &lt;a href&#x3D;\&quot;#operation/createKeywordRules\&quot;&gt;&lt;i&gt;keyword&lt;/i&gt; and &lt;i&gt;IBAN&lt;/i&gt; type&lt;/a&gt;&lt;/p&gt;&lt;p&gt;Note 1: If setting multiple rules and one of the rules causes an error, no rule will be created at all.&lt;/p&gt;&lt;p&gt;Note 2: You can check out the &lt;a href&#x3D;\&quot;#operation/changeClientCredentials\&quot;&gt;changeClientCredentials&lt;/a&gt; method for more detailed information about the mandator and the client identifier, and how they relate to each other.&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <exception cref="ApplicationException">Thrown when credential are not set or fails to create the API token.</exception>
    /// <exception cref="HttpRequestException">Thrown when fails to make API call.</exception>
    /// <param name="ibanRulesParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="ICreateIbanRulesApiResponse"/></returns>
    public async Task<ICreateIbanRulesApiResponse> CreateIbanRulesAsync(IbanRulesParams ibanRulesParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // Validation runs inside the try, so an ArgumentNullException for a null body also
            // raises the error event before it propagates.
            ValidateCreateIbanRules(ibanRulesParams, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/mandatorAdmin/ibanRules";

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter
                // The rules object is serialized whole. Per the endpoint contract, one bad rule
                // makes the server create none of them.
                httpRequestMessageLocalVar.Content = (ibanRulesParams as object) is System.IO.Stream stream ? new StreamContent(stream) : new StringContent(System.Text.Json.JsonSerializer.Serialize(ibanRulesParams, _jsonSerializerOptions));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                OAuthToken tokenLocalVar1 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                OAuthToken tokenLocalVar2 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar);

                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    CreateIbanRulesApiResponse apiResponseLocalVar = new CreateIbanRulesApiResponse(LoggerFactory.CreateLogger<CreateIbanRulesApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/api/v2/mandatorAdmin/ibanRules", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterCreateIbanRulesDefaultImplementation(apiResponseLocalVar, ibanRulesParams, xRequestId);

                    Events.ExecuteOnCreateIbanRules(apiResponseLocalVar);

                    // Marks both tokens on 429. Creation calls share the same provider, so a limit
                    // hit here also affects later list and delete calls.
                    if (apiResponseLocalVar.StatusCode is HttpStatusCode.TooManyRequests)
                        tokenBaseLocalVars.ForEach(x => x.BeginRateLimit());

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exceptionLocalVar)
        {
            OnErrorCreateIbanRulesDefaultImplementation(exceptionLocalVar, "/api/v2/mandatorAdmin/ibanRules", uriBuilderLocalVar.Path, ibanRulesParams, xRequestId);
            Events.ExecuteOnErrorCreateIbanRules(exceptionLocalVar);
            throw;
        }
    }

    partial void FormatCreateKeywordRules(KeywordRulesParams keywordRulesParams, Option<string?> xRequestId);
    private void ValidateCreateKeywordRules(KeywordRulesParams keywordRulesParams, Option<string?> xRequestId)
    {
        if (keywordRulesParams == null)
            throw new ArgumentNullException(nameof(keywordRulesParams));

        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
    }

    private void AfterCreateKeywordRulesDefaultImplementation(ICreateKeywordRulesApiResponse apiResponseLocalVar, KeywordRulesParams keywordRulesParams, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        AfterCreateKeywordRules(ref suppressDefaultLog, apiResponseLocalVar, keywordRulesParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogInformation("{0,-9} | {1} | {3}", (((IApiResponse)apiResponseLocalVar).DownloadedAt - ((IApiResponse)apiResponseLocalVar).RequestedAt).TotalSeconds, ((IApiResponse)apiResponseLocalVar).StatusCode, ((IApiResponse)apiResponseLocalVar).Path);
    }

    partial void AfterCreateKeywordRules(ref bool suppressDefaultLog, ICreateKeywordRulesApiResponse apiResponseLocalVar, KeywordRulesParams keywordRulesParams, Option<string?> xRequestId);

    private void OnErrorCreateKeywordRulesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, KeywordRulesParams keywordRulesParams, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        OnErrorCreateKeywordRules(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, keywordRulesParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    partial void OnErrorCreateKeywordRules(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, KeywordRulesParams keywordRulesParams, Option<string?> xRequestId);

    /// <summary>
    /// Create keyword rules &lt;p&gt;The method takes a list of rules, as well as the name of the client that the rules are meant for.&lt;/p&gt;&lt;p&gt;On success, the method returns a list containing the &lt;b&gt;unique identifiers&lt;/b&gt; of the rules that have been created, in ascending order. These identifiers are guaranteed to be unique for rules of both the &lt;i&gt;keyword&lt;/i&gt; and &lt;i&gt;IBAN type&lt;/i&gt;&lt;/p&gt;&lt;p&gt;Note 1: If setting multiple rules and one of the rules causes an error, no rule will be created at all.&lt;/p&gt;&lt;p&gt;Note 2: You can check out the &lt;a href&#x3D;\&quot;#operation/changeClientCredentials\&quot;&gt;changeClientCredentials&lt;/a&gt; method for more detailed information about the mandator and the client identifier, and how they relate to each other.&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <param name="keywordRulesParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="ICreateKeywordRulesApiResponse"/></returns>
    public async Task<ICreateKeywordRulesApiResponse?> CreateKeywordRulesOrDefaultAsync(KeywordRulesParams keywordRulesParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        try
        {
            return await CreateKeywordRulesAsync(keywordRulesParams, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Create keyword rules &lt;p&gt;The method takes a list of rules, as well as the name of the client that the rules are meant for.&lt;/p&gt;&lt;p&gt;On success, the method returns a list containing the &lt;b&gt;unique identifiers&lt;/b&gt; of the rules that have been created, in ascending order. These identifiers are guaranteed to be unique for rules of both the &lt;i&gt;keyword&lt;/i&gt; and &lt;i&gt;IBAN type&lt;/i&gt;&lt;/p&gt;&lt;p&gt;Note 1: If setting multiple rules and one of the rules causes an error, no rule will be created at all.&lt;/p&gt;&lt;p&gt;Note 2: You can check out the &lt;a href&#x3D;\&quot;#operation/changeClientCredentials\&quot;&gt;changeClientCredentials&lt;/a&gt; method for more detailed information about the mandator and the client identifier, and how they relate to each other.&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <exception cref="ApplicationException">Thrown when credential are not set or fails to create the API token.</exception>
    /// <exception cref="HttpRequestException">Thrown when fails to make API call.</exception>
    /// <param name="keywordRulesParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="ICreateKeywordRulesApiResponse"/></returns>
    public async Task<ICreateKeywordRulesApiResponse> CreateKeywordRulesAsync(KeywordRulesParams keywordRulesParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // Same ordering as the IBAN variant: validate, build the URI, attach tokens, then
            // send.
            ValidateCreateKeywordRules(keywordRulesParams, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/mandatorAdmin/keywordRules";

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter
                // Keyword rules travel as one JSON body; the server treats the batch as
                // all-or-nothing.
                httpRequestMessageLocalVar.Content = (keywordRulesParams as object) is System.IO.Stream stream ? new StreamContent(stream) : new StringContent(System.Text.Json.JsonSerializer.Serialize(keywordRulesParams, _jsonSerializerOptions));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                OAuthToken tokenLocalVar1 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                OAuthToken tokenLocalVar2 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar);

                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    CreateKeywordRulesApiResponse apiResponseLocalVar = new CreateKeywordRulesApiResponse(LoggerFactory.CreateLogger<CreateKeywordRulesApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/api/v2/mandatorAdmin/keywordRules", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterCreateKeywordRulesDefaultImplementation(apiResponseLocalVar, keywordRulesParams, xRequestId);

                    Events.ExecuteOnCreateKeywordRules(apiResponseLocalVar);

                    // Only 429 changes token state. Other error statuses leave the tokens
                    // untouched and are returned to the caller.
                    if (apiResponseLocalVar.StatusCode is HttpStatusCode.TooManyRequests)
                        tokenBaseLocalVars.ForEach(x => x.BeginRateLimit());

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exceptionLocalVar)
        {
            OnErrorCreateKeywordRulesDefaultImplementation(exceptionLocalVar, "/api/v2/mandatorAdmin/keywordRules", uriBuilderLocalVar.Path, keywordRulesParams, xRequestId);
            Events.ExecuteOnErrorCreateKeywordRules(exceptionLocalVar);
            throw;
        }
    }

    partial void FormatDeleteIbanRules(IbanRuleIdentifiersParams ibanRuleIdentifiersParams, Option<string?> xRequestId);
    private void ValidateDeleteIbanRules(IbanRuleIdentifiersParams ibanRuleIdentifiersParams, Option<string?> xRequestId)
    {
        if (ibanRuleIdentifiersParams == null)
            throw new ArgumentNullException(nameof(ibanRuleIdentifiersParams));

        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
    }

    private void AfterDeleteIbanRulesDefaultImplementation(IDeleteIbanRulesApiResponse apiResponseLocalVar, IbanRuleIdentifiersParams ibanRuleIdentifiersParams, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        AfterDeleteIbanRules(ref suppressDefaultLog, apiResponseLocalVar, ibanRuleIdentifiersParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogInformation("{0,-9} | {1} | {3}", (((IApiResponse)apiResponseLocalVar).DownloadedAt - ((IApiResponse)apiResponseLocalVar).RequestedAt).TotalSeconds, ((IApiResponse)apiResponseLocalVar).StatusCode, ((IApiResponse)apiResponseLocalVar).Path);
    }

    partial void AfterDeleteIbanRules(ref bool suppressDefaultLog, IDeleteIbanRulesApiResponse apiResponseLocalVar, IbanRuleIdentifiersParams ibanRuleIdentifiersParams, Option<string?> xRequestId);

    private void OnErrorDeleteIbanRulesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, IbanRuleIdentifiersParams ibanRuleIdentifiersParams, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        OnErrorDeleteIbanRules(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, ibanRuleIdentifiersParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    partial void OnErrorDeleteIbanRules(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, IbanRuleIdentifiersParams ibanRuleIdentifiersParams, Option<string?> xRequestId);

    /// <summary>
    /// Delete iban rules Delete iban rules. &lt;p&gt;The request takes a list of rule ids, as well as the name of the client that the rules are meant for. You need to provide at least one rule ID.&lt;/p&gt;&lt;p&gt;On success, the method returns a list containing the &lt;b&gt;identifiers&lt;/b&gt; of the rules that were deleted. If one of the specified rules does not exist, the whole operation fails, and a 404 response is returned instead (see &lt;a href&#x3D;\&quot;../../README.html#api_concepts\&quot;&gt;API Concepts&lt;/a&gt;).&lt;/p&gt;&lt;p&gt;Note 1: You can check out the &lt;a href&#x3D;\&quot;#operation/changeClientCredentials\&quot;&gt;changeClientCredentials&lt;/a&gt; method for more detailed information about the mandator and the client identifier, and how they relate to each other.&lt;/p&gt;&lt;p&gt;Note 2: If any of the passed IBANs already have the specified rule, the rules for these IBANs will be overwritten.&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <param name="ibanRuleIdentifiersParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IDeleteIbanRulesApiResponse"/></returns>
    public async Task<IDeleteIbanRulesApiResponse?> DeleteIbanRulesOrDefaultAsync(IbanRuleIdentifiersParams ibanRuleIdentifiersParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        try
        {
            return await DeleteIbanRulesAsync(ibanRuleIdentifiersParams, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Delete iban rules Delete iban rules. &lt;p&gt;The request takes a list of rule ids, as well as the name of the client that the rules are meant for. You need to provide at least one rule ID.&lt;/p&gt;&lt;p&gt;On success, the method returns a list containing the &lt;b&gt;identifiers&lt;/b&gt; of the rules that were deleted. If one of the specified rules does not exist, the whole operation fails, and a 404 response is returned instead (see &lt;a href&#x3D;\&quot;../../README.html#api_concepts\&quot;&gt;API Concepts&lt;/a&gt;).&lt;/p&gt;&lt;p&gt;Note 1: You can check out the &lt;a href&#x3D;\&quot;#operation/changeClientCredentials\&quot;&gt;changeClientCredentials&lt;/a&gt; method for more detailed information about the mandator and the client identifier, and how they relate to each other.&lt;/p&gt;&lt;p&gt;Note 2: If any of the passed IBANs already have the specified rule, the rules for these IBANs will be overwritten.&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <exception cref="ApplicationException">Thrown when credential are not set or fails to create the API token.</exception>
    /// <exception cref="HttpRequestException">Thrown when fails to make API call.</exception>
    /// <param name="ibanRuleIdentifiersParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IDeleteIbanRulesApiResponse"/></returns>
    public async Task<IDeleteIbanRulesApiResponse> DeleteIbanRulesAsync(IbanRuleIdentifiersParams ibanRuleIdentifiersParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // The identifiers object must be non-null. An empty list is not checked here and is
            // left to the server.
            ValidateDeleteIbanRules(ibanRuleIdentifiersParams, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                // Deletion uses POST on a separate path because the identifiers travel in a JSON
                // body.
                uriBuilderLocalVar.Path = "/api/v2/mandatorAdmin/ibanRules/delete";

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter
                httpRequestMessageLocalVar.Content = (ibanRuleIdentifiersParams as object) is System.IO.Stream stream ? new StreamContent(stream) : new StringContent(System.Text.Json.JsonSerializer.Serialize(ibanRuleIdentifiersParams, _jsonSerializerOptions));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                OAuthToken tokenLocalVar1 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                OAuthToken tokenLocalVar2 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar);

                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    DeleteIbanRulesApiResponse apiResponseLocalVar = new DeleteIbanRulesApiResponse(LoggerFactory.CreateLogger<DeleteIbanRulesApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/api/v2/mandatorAdmin/ibanRules/delete", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterDeleteIbanRulesDefaultImplementation(apiResponseLocalVar, ibanRuleIdentifiersParams, xRequestId);

                    Events.ExecuteOnDeleteIbanRules(apiResponseLocalVar);

                    // A 404 for an unknown rule id comes back as a response, not an exception, so
                    // check IsNotFound on the result.
                    if (apiResponseLocalVar.StatusCode is HttpStatusCode.TooManyRequests)
                        tokenBaseLocalVars.ForEach(x => x.BeginRateLimit());

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exceptionLocalVar)
        {
            // The hook gets the body object, so an implemented hook can see which identifiers
            // failed.
            OnErrorDeleteIbanRulesDefaultImplementation(exceptionLocalVar, "/api/v2/mandatorAdmin/ibanRules/delete", uriBuilderLocalVar.Path, ibanRuleIdentifiersParams, xRequestId);
            Events.ExecuteOnErrorDeleteIbanRules(exceptionLocalVar);
            throw;
        }
    }

    partial void FormatDeleteKeywordRules(KeywordRuleIdentifiersParams keywordRuleIdentifiersParams, Option<string?> xRequestId);
    private void ValidateDeleteKeywordRules(KeywordRuleIdentifiersParams keywordRuleIdentifiersParams, Option<string?> xRequestId)
    {
        if (keywordRuleIdentifiersParams == null)
            throw new ArgumentNullException(nameof(keywordRuleIdentifiersParams));

        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
    }

    private void AfterDeleteKeywordRulesDefaultImplementation(IDeleteKeywordRulesApiResponse apiResponseLocalVar, KeywordRuleIdentifiersParams keywordRuleIdentifiersParams, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        AfterDeleteKeywordRules(ref suppressDefaultLog, apiResponseLocalVar, keywordRuleIdentifiersParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogInformation("{0,-9} | {1} | {3}", (((IApiResponse)apiResponseLocalVar).DownloadedAt - ((IApiResponse)apiResponseLocalVar).RequestedAt).TotalSeconds, ((IApiResponse)apiResponseLocalVar).StatusCode, ((IApiResponse)apiResponseLocalVar).Path);
    }

    partial void AfterDeleteKeywordRules(ref bool suppressDefaultLog, IDeleteKeywordRulesApiResponse apiResponseLocalVar, KeywordRuleIdentifiersParams keywordRuleIdentifiersParams, Option<string?> xRequestId);

    private void OnErrorDeleteKeywordRulesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, KeywordRuleIdentifiersParams keywordRuleIdentifiersParams, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        OnErrorDeleteKeywordRules(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, keywordRuleIdentifiersParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    partial void OnErrorDeleteKeywordRules(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, KeywordRuleIdentifiersParams keywordRuleIdentifiersParams, Option<string?> xRequestId);

    /// <summary>
    /// Delete keyword rules Delete keyword rules. &lt;p&gt;The request takes a list of rule ids, as well as the name of the client that the rules are meant for. You need to specify at least one keyword rule id.&lt;/p&gt;&lt;p&gt;On success, the method returns a list with identifiers of all rules that were deleted.&lt;/p&gt;&lt;p&gt;3&lt;/p&gt;&lt;p&gt;Note 2: If one of the specified rules does not exist, the whole operation fails, and a 404 response is returned instead (see &lt;a href&#x3D;\&quot;../../README.html#api_concepts\&quot;&gt;API Concepts&lt;/a&gt;).&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <param name="keywordRuleIdentifiersParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IDeleteKeywordRulesApiResponse"/></returns>
    public async Task<IDeleteKeywordRulesApiResponse?> DeleteKeywordRulesOrDefaultAsync(KeywordRuleIdentifiersParams keywordRuleIdentifiersParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        try
        {
            return await DeleteKeywordRulesAsync(keywordRuleIdentifiersParams, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Delete keyword rules Delete keyword rules. &lt;p&gt;The request takes a list of rule ids, as well as the name of the client that the rules are meant for. You need to specify at least one keyword rule id.&lt;/p&gt;&lt;p&gt;On success, the method returns a list with identifiers of all rules that were deleted.&lt;/p&gt;&lt;p&gt;3&lt;/p&gt;&lt;p&gt;Note 2: If one of the specified rules does not exist, the whole operation fails, and a 404 response is returned instead (see &lt;a href&#x3D;\&quot;../../README.html#api_concepts\&quot;&gt;API Concepts&lt;/a&gt;).&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <exception cref="ApplicationException">Thrown when credential are not set or fails to create the API token.</exception>
    /// <exception cref="HttpRequestException">Thrown when fails to make API call.</exception>
    /// <param name="keywordRuleIdentifiersParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IDeleteKeywordRulesApiResponse"/></returns>
    public async Task<IDeleteKeywordRulesApiResponse> DeleteKeywordRulesAsync(KeywordRuleIdentifiersParams keywordRuleIdentifiersParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // Null body and explicit-null request id are refused before the network call.
            ValidateDeleteKeywordRules(keywordRuleIdentifiersParams, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                // Also POST with a body, like the IBAN deletion.
                uriBuilderLocalVar.Path = "/api/v2/mandatorAdmin/keywordRules/delete";

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter
                httpRequestMessageLocalVar.Content = (keywordRuleIdentifiersParams as object) is System.IO.Stream stream ? new StreamContent(stream) : new StringContent(System.Text.Json.JsonSerializer.Serialize(keywordRuleIdentifiersParams, _jsonSerializerOptions));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                OAuthToken tokenLocalVar1 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                OAuthToken tokenLocalVar2 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar);

                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    DeleteKeywordRulesApiResponse apiResponseLocalVar = new DeleteKeywordRulesApiResponse(LoggerFactory.CreateLogger<DeleteKeywordRulesApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/api/v2/mandatorAdmin/keywordRules/delete", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterDeleteKeywordRulesDefaultImplementation(apiResponseLocalVar, keywordRuleIdentifiersParams, xRequestId);

                    Events.ExecuteOnDeleteKeywordRules(apiResponseLocalVar);

                    // The rate-limit marking applies even though deletion is not safely
                    // repeatable; retrying after a 429 is left to the caller.
                    if (apiResponseLocalVar.StatusCode is HttpStatusCode.TooManyRequests)
                        tokenBaseLocalVars.ForEach(x => x.BeginRateLimit());

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exceptionLocalVar)
        {
            OnErrorDeleteKeywordRulesDefaultImplementation(exceptionLocalVar, "/api/v2/mandatorAdmin/keywordRules/delete", uriBuilderLocalVar.Path, keywordRuleIdentifiersParams, xRequestId);
            Events.ExecuteOnErrorDeleteKeywordRules(exceptionLocalVar);
            throw;
        }
    }

    partial void FormatDeleteUsers(UserIdentifiersParams userIdentifiersParams, Option<string?> xRequestId);
    private void ValidateDeleteUsers(UserIdentifiersParams userIdentifiersParams, Option<string?> xRequestId)
    {
        if (userIdentifiersParams == null)
            throw new ArgumentNullException(nameof(userIdentifiersParams));

        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
    }

    private void AfterDeleteUsersDefaultImplementation(IDeleteUsersApiResponse apiResponseLocalVar, UserIdentifiersParams userIdentifiersParams, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        AfterDeleteUsers(ref suppressDefaultLog, apiResponseLocalVar, userIdentifiersParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogInformation("{0,-9} | {1} | {3}", (((IApiResponse)apiResponseLocalVar).DownloadedAt - ((IApiResponse)apiResponseLocalVar).RequestedAt).TotalSeconds, ((IApiResponse)apiResponseLocalVar).StatusCode, ((IApiResponse)apiResponseLocalVar).Path);
    }

    partial void AfterDeleteUsers(ref bool suppressDefaultLog, IDeleteUsersApiResponse apiResponseLocalVar, UserIdentifiersParams userIdentifiersParams, Option<string?> xRequestId);

    private void OnErrorDeleteUsersDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, UserIdentifiersParams userIdentifiersParams, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        OnErrorDeleteUsers(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, userIdentifiersParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    partial void OnErrorDeleteUsers(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, UserIdentifiersParams userIdentifiersParams, Option<string?> xRequestId);

    /// <summary>
    /// Delete users Deletes one or more users (for more information see &lt;a href&#x3D;\&quot;../../README.html#user_deletion\&quot;&gt;Deleting users&lt;/a&gt;). &lt;p&gt;If for one or more of the given user IDs or user names no user exists, or if a given user has already been of the status &lt;span class&#x3D;\&quot;enum_const\&quot;&gt;DELETED&lt;/span&gt; or &lt;span class&#x3D;\&quot;enum_const\&quot;&gt;SCHEDULED_FOR_DELETION&lt;/span&gt;, that specific user will be skipped and no error is returned. All remaining users in the request will be deleted, and a list with user IDs of the deleted users will be returned.&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <param name="userIdentifiersParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IDeleteUsersApiResponse"/></returns>
    public async Task<IDeleteUsersApiResponse?> DeleteUsersOrDefaultAsync(UserIdentifiersParams userIdentifiersParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        try
        {
            return await DeleteUsersAsync(userIdentifiersParams, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Delete users Deletes one or more users (for more information see &lt;a href&#x3D;\&quot;../../README.html#user_deletion\&quot;&gt;Deleting users&lt;/a&gt;). &lt;p&gt;If for one or more of the given user IDs or user names no user exists, or if a given user has already been of the status &lt;span class&#x3D;\&quot;enum_const\&quot;&gt;DELETED&lt;/span&gt; or &lt;span class&#x3D;\&quot;enum_const\&quot;&gt;SCHEDULED_FOR_DELETION&lt;/span&gt;, that specific user will be skipped and no error is returned. All remaining users in the request will be deleted, and a list with user IDs of the deleted users will be returned.&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <exception cref="ApplicationException">Thrown when credential are not set or fails to create the API token.</exception>
    /// <exception cref="HttpRequestException">Thrown when fails to make API call.</exception>
    /// <param name="userIdentifiersParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IDeleteUsersApiResponse"/></returns>
    public async Task<IDeleteUsersApiResponse> DeleteUsersAsync(UserIdentifiersParams userIdentifiersParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // The identifiers object is required; which users are skipped is decided by the
            // server, not here.
            ValidateDeleteUsers(userIdentifiersParams, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/mandatorAdmin/deleteUsers";

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter
                // The body may mix user ids and names as the model allows; it is serialized
                // unchanged.
                httpRequestMessageLocalVar.Content = (userIdentifiersParams as object) is System.IO.Stream stream ? new StreamContent(stream) : new StringContent(System.Text.Json.JsonSerializer.Serialize(userIdentifiersParams, _jsonSerializerOptions));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                OAuthToken tokenLocalVar1 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                OAuthToken tokenLocalVar2 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar);

                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    DeleteUsersApiResponse apiResponseLocalVar = new DeleteUsersApiResponse(LoggerFactory.CreateLogger<DeleteUsersApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/api/v2/mandatorAdmin/deleteUsers", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterDeleteUsersDefaultImplementation(apiResponseLocalVar, userIdentifiersParams, xRequestId);

                    Events.ExecuteOnDeleteUsers(apiResponseLocalVar);

                    // Same 429 handling as the other calls: both attached tokens are marked.
                    if (apiResponseLocalVar.StatusCode is HttpStatusCode.TooManyRequests)
                        tokenBaseLocalVars.ForEach(x => x.BeginRateLimit());

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exceptionLocalVar)
        {
            // Deletion failures are logged through the same default message as every other call
            // unless suppressed.
            OnErrorDeleteUsersDefaultImplementation(exceptionLocalVar, "/api/v2/mandatorAdmin/deleteUsers", uriBuilderLocalVar.Path, userIdentifiersParams, xRequestId);
            Events.ExecuteOnErrorDeleteUsers(exceptionLocalVar);
            throw;
        }
    }

    partial void FormatGetIbanRuleList(Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId);
    private void ValidateGetIbanRuleList(Option<List<string?>?> order, Option<string?> xRequestId)
    {
        // The list may be omitted, but once passed it must not be null. Null entries inside the
        // list are not checked here.
        if (order.IsSet && order.Value == null)
            throw new ArgumentNullException(nameof(order));

        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
    }

    private void AfterGetIbanRuleListDefaultImplementation(IGetIbanRuleListApiResponse apiResponseLocalVar, Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        AfterGetIbanRuleList(ref suppressDefaultLog, apiResponseLocalVar, page, perPage, order, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogInformation("{0,-9} | {1} | {3}", (((IApiResponse)apiResponseLocalVar).DownloadedAt - ((IApiResponse)apiResponseLocalVar).RequestedAt).TotalSeconds, ((IApiResponse)apiResponseLocalVar).StatusCode, ((IApiResponse)apiResponseLocalVar).Path);
    }

    partial void AfterGetIbanRuleList(ref bool suppressDefaultLog, IGetIbanRuleListApiResponse apiResponseLocalVar, Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId);

    private void OnErrorGetIbanRuleListDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        OnErrorGetIbanRuleList(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, page, perPage, order, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    partial void OnErrorGetIbanRuleList(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId);

    /// <summary>
    /// Get a list of iban rules Get a list of all iban rules &lt;br&gt;&lt;br&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <param name="page">The result page which you want to retrieve. Must be greater than zero. This parameter is used in combination with perPage. (optional, default to 1)</param>
    /// <param name="perPage">Number of elements per page that you want to retrieve. To define the actual page, use the &lt;i&gt;page&lt;/i&gt; query parameter. (optional, default to 20)</param>
    /// <param name="order">The fields to sort the returned list of results by. By default, results are sorted by ID in ascending order. &lt;p&gt;If you want to sort by multiple fields, you can separate multiple values by comma (e.g.: &lt;i&gt;order&#x3D;field1,field2,field3&lt;/i&gt;)&lt;/p&gt;&lt;p&gt;Note that the default order-direction for all fields is &lt;i&gt;ascending&lt;/i&gt;, except for all time- and date-related fields (like &lt;i&gt;date&lt;/i&gt;, &lt;i&gt;importDate&lt;/i&gt;, &lt;i&gt;lastSuccessfulUpdate&lt;/i&gt;, ...) where the default is &lt;i&gt;descending&lt;/i&gt;. You can specify a direction for every sorting field. This is done by appending the suffix &lt;i&gt;,asc&lt;/i&gt; or &lt;i&gt;,desc&lt;/i&gt; to the field name. Like this: &lt;i&gt;order&#x3D;field1,desc,field2,field3,asc&lt;/i&gt;&lt;/p&gt;&lt;p&gt;In the above example, &lt;i&gt;field1&lt;/i&gt; and &lt;i&gt;field2&lt;/i&gt; are sorted descending, &lt;i&gt;field3&lt;/i&gt; is sorted ascending.&lt;/p&gt;&lt;p&gt;Possible values:&lt;table&gt;&lt;tr&gt;&lt;th&gt;Name&lt;/th&gt;&lt;th&gt;Description&lt;/th&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;id&lt;/td&gt;&lt;td&gt;The ID of the IBAN rule.&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;iban&lt;/td&gt;&lt;td&gt;The IBAN for which the rule applies. The circumflex (^) character cannot be used.&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;type&lt;/td&gt;&lt;td&gt;The type of the rule. Allowed values are:&lt;br /&gt;&lt;i&gt;spend&lt;/i&gt;&lt;br /&gt;&lt;i&gt;receive&lt;/i&gt;.&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;category&lt;/td&gt;&lt;td&gt;The category to which transactions with matching IBAN will be associated.&lt;br /&gt;&lt;br /&gt;Example: &lt;i&gt;8502&lt;/i&gt;&lt;br /&gt;&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;counterpart&lt;/td&gt;&lt;td&gt;The counterpart to set in transactions with matching IBAN&lt;br /&gt;&lt;br /&gt;Example: &lt;i&gt;ALDI Süd&lt;/i&gt;&lt;/td&gt;&lt;/tr&gt;&lt;/table&gt;&lt;/p&gt; (optional)
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IGetIbanRuleListApiResponse"/></returns>
    public async Task<IGetIbanRuleListApiResponse?> GetIbanRuleListOrDefaultAsync(Option<int> page = default, Option<int> perPage = default, Option<List<string?>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        try
        {
            return await GetIbanRuleListAsync(page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Get a list of iban rules Get a list of all iban rules &lt;br&gt;&lt;br&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <exception cref="ApplicationException">Thrown when credential are not set or fails to create the API token.</exception>
    /// <exception cref="HttpRequestException">Thrown when fails to make API call.</exception>
    /// <param name="page">The result page which you want to retrieve. Must be greater than zero. This parameter is used in combination with perPage. (optional, default to 1)</param>
    /// <param name="perPage">Number of elements per page that you want to retrieve. To define the actual page, use the &lt;i&gt;page&lt;/i&gt; query parameter. (optional, default to 20)</param>
    /// <param name="order">The fields to sort the returned list of results by. By default, results are sorted by ID in ascending order. &lt;p&gt;If you want to sort by multiple fields, you can separate multiple values by comma (e.g.: &lt;i&gt;order&#x3D;field1,field2,field3&lt;/i&gt;)&lt;/p&gt;&lt;p&gt;Note that the default order-direction for all fields is &lt;i&gt;ascending&lt;/i&gt;, except for all time- and date-related fields (like &lt;i&gt;date&lt;/i&gt;, &lt;i&gt;importDate&lt;/i&gt;, &lt;i&gt;lastSuccessfulUpdate&lt;/i&gt;, ...) where the default is &lt;i&gt;descending&lt;/i&gt;. You can specify a direction for every sorting field. This is done by appending the suffix &lt;i&gt;,asc&lt;/i&gt; or &lt;i&gt;,desc&lt;/i&gt; to the field name. Like this: &lt;i&gt;order&#x3D;field1,desc,field2,field3,asc&lt;/i&gt;&lt;/p&gt;&lt;p&gt;In the above example, &lt;i&gt;field1&lt;/i&gt; and &lt;i&gt;field2&lt;/i&gt; are sorted descending, &lt;i&gt;field3&lt;/i&gt; is sorted ascending.&lt;/p&gt;&lt;p&gt;Possible values:&lt;table&gt;&lt;tr&gt;&lt;th&gt;Name&lt;/th&gt;&lt;th&gt;Description&lt;/th&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;id&lt;/td&gt;&lt;td&gt;The ID of the IBAN rule.&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;iban&lt;/td&gt;&lt;td&gt;The IBAN for which the rule applies. The circumflex (^) character cannot be used.&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;type&lt;/td&gt;&lt;td&gt;The type of the rule. Allowed values are:&lt;br /&gt;&lt;i&gt;spend&lt;/i&gt;&lt;br /&gt;&lt;i&gt;receive&lt;/i&gt;.&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;category&lt;/td&gt;&lt;td&gt;The category to which transactions with matching IBAN will be associated.&lt;br /&gt;&lt;br /&gt;Example: &lt;i&gt;8502&lt;/i&gt;&lt;br /&gt;&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;counterpart&lt;/td&gt;&lt;td&gt;The counterpart to set in transactions with matching IBAN&lt;br /&gt;&lt;br /&gt;Example: &lt;i&gt;ALDI Süd&lt;/i&gt;&lt;/td&gt;&lt;/tr&gt;&lt;/table&gt;&lt;/p&gt; (optional)
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IGetIbanRuleListApiResponse"/></returns>
    public async Task<IGetIbanRuleListApiResponse> GetIbanRuleListAsync(Option<int> page = default, Option<int> perPage = default, Option<List<string?>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // The list call has no body, so only the optional order and request id are checked.
            ValidateGetIbanRuleList(order, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/mandatorAdmin/ibanRules";

                // An empty parse result gives a collection whose ToString URL-encodes keys and
                // values. For example, page 2 and perPage 50 become "page=2&perPage=50". Only
                // parameters that were passed end up in the query.
                NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                if (page.IsSet)
                    parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value);

                if (perPage.IsSet)
                    parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value);

                if (order.IsSet)
                    parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value);

                // Assigned before RequestUri is read, so the query is part of the sent URI. An
                // empty collection gives an empty query and no trailing "?".
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                OAuthToken tokenLocalVar1 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                OAuthToken tokenLocalVar2 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                // GET with no content, so no content-type header is set above.
                httpRequestMessageLocalVar.Method = new HttpMethod("GET");
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    GetIbanRuleListApiResponse apiResponseLocalVar = new GetIbanRuleListApiResponse(LoggerFactory.CreateLogger<GetIbanRuleListApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/api/v2/mandatorAdmin/ibanRules", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterGetIbanRuleListDefaultImplementation(apiResponseLocalVar, page, perPage, order, xRequestId);

                    Events.ExecuteOnGetIbanRuleList(apiResponseLocalVar);

                    // A 429 on a read still marks both tokens, which also throttles later writes
                    // through the same provider.
                    if (apiResponseLocalVar.StatusCode is HttpStatusCode.TooManyRequests)
                        tokenBaseLocalVars.ForEach(x => x.BeginRateLimit());

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exceptionLocalVar)
        {
            // The template and the built path are identical here, because the path has no
            // placeholders.
            OnErrorGetIbanRuleListDefaultImplementation(exceptionLocalVar, "/api/v2/mandatorAdmin/ibanRules", uriBuilderLocalVar.Path, page, perPage, order, xRequestId);
            Events.ExecuteOnErrorGetIbanRuleList(exceptionLocalVar);
            throw;
        }
    }

    partial void FormatGetKeywordRuleList(Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId);
    private void ValidateGetKeywordRuleList(Option<List<string?>?> order, Option<string?> xRequestId)
    {
        if (order.IsSet && order.Value == null)
            throw new ArgumentNullException(nameof(order));

        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
    }

    private void AfterGetKeywordRuleListDefaultImplementation(IGetKeywordRuleListApiResponse apiResponseLocalVar, Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        AfterGetKeywordRuleList(ref suppressDefaultLog, apiResponseLocalVar, page, perPage, order, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogInformation("{0,-9} | {1} | {3}", (((IApiResponse)apiResponseLocalVar).DownloadedAt - ((IApiResponse)apiResponseLocalVar).RequestedAt).TotalSeconds, ((IApiResponse)apiResponseLocalVar).StatusCode, ((IApiResponse)apiResponseLocalVar).Path);
    }

    partial void AfterGetKeywordRuleList(ref bool suppressDefaultLog, IGetKeywordRuleListApiResponse apiResponseLocalVar, Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId);

    private void OnErrorGetKeywordRuleListDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        OnErrorGetKeywordRuleList(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, page, perPage, order, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    partial void OnErrorGetKeywordRuleList(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId);

    /// <summary>
    /// Get a list of keyword rules &lt;p&gt;Get a list of all keyword rules&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <param name="page">The result page which you want to retrieve. Must be greater than zero. This parameter is used in combination with perPage. (optional, default to 1)</param>
    /// <param name="perPage">Number of elements per page that you want to retrieve. To define the actual page, use the &lt;i&gt;page&lt;/i&gt; query parameter. (optional, default to 20)</param>
    /// <param name="order">The fields to sort the returned list of results by. By default, results are sorted by ID in ascending order. &lt;p&gt;If you want to sort by multiple fields, you can separate multiple values by comma (e.g.: &lt;i&gt;order&#x3D;field1,field2,field3&lt;/i&gt;)&lt;/p&gt;&lt;p&gt;Note that the default order-direction for all fields is &lt;i&gt;ascending&lt;/i&gt;, except for all time- and date-related fields (like &lt;i&gt;date&lt;/i&gt;, &lt;i&gt;importDate&lt;/i&gt;, &lt;i&gt;lastSuccessfulUpdate&lt;/i&gt;, ...) where the default is &lt;i&gt;descending&lt;/i&gt;. You can specify a direction for every sorting field. This is done by appending the suffix &lt;i&gt;,asc&lt;/i&gt; or &lt;i&gt;,desc&lt;/i&gt; to the field name. Like this: &lt;i&gt;order&#x3D;field1,desc,field2,field3,asc&lt;/i&gt;&lt;/p&gt;&lt;p&gt;In the above example, &lt;i&gt;field1&lt;/i&gt; and &lt;i&gt;field2&lt;/i&gt; are sorted descending, &lt;i&gt;field3&lt;/i&gt; is sorted ascending.&lt;/p&gt;&lt;p&gt;Possible values:&lt;table&gt;&lt;tr&gt;&lt;th&gt;Name&lt;/th&gt;&lt;th&gt;Description&lt;/th&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;id&lt;/td&gt;&lt;td&gt;The ID of the keyword rule.&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;keyword&lt;/td&gt;&lt;td&gt;The keyword.&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;scope&lt;/td&gt;&lt;td&gt;The scope in which the keyword has been mentioned. Allowed values are:&lt;br /&gt;&lt;i&gt;type.&lt;/i&gt;&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;category&lt;/td&gt;&lt;td&gt;The category id to which transactions with matching keyword will be associated.&lt;br /&gt;&lt;br /&gt;Example: &lt;i&gt;8502&lt;/i&gt;&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;counterpart&lt;/td&gt;&lt;td&gt;The counterpart to set in transactions with matching keyword&lt;br /&gt;&lt;br /&gt;Example: &lt;i&gt;ALDI Süd&lt;/i&gt;&lt;/td&gt;&lt;/tr&gt;&lt;/table&gt;&lt;/p&gt; (optional)
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IGetKeywordRuleListApiResponse"/></returns>
    public async Task<IGetKeywordRuleListApiResponse?> GetKeywordRuleListOrDefaultAsync(Option<int> page = default, Option<int> perPage = default, Option<List<string?>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        try
        {
            return await GetKeywordRuleListAsync(page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Get a list of keyword rules &lt;p&gt;Get a list of all keyword rules&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <exception cref="ApplicationException">Thrown when credential are not set or fails to create the API token.</exception>
    /// <exception cref="HttpRequestException">Thrown when fails to make API call.</exception>
    /// <param name="page">The result page which you want to retrieve. Must be greater than zero. This parameter is used in combination with perPage. (optional, default to 1)</param>
    /// <param name="perPage">Number of elements per page that you want to retrieve. To define the actual page, use the &lt;i&gt;page&lt;/i&gt; query parameter. (optional, default to 20)</param>
    /// <param name="order">The fields to sort the returned list of results by. By default, results are sorted by ID in ascending order. &lt;p&gt;If you want to sort by multiple fields, you can separate multiple values by comma (e.g.: &lt;i&gt;order&#x3D;field1,field2,field3&lt;/i&gt;)&lt;/p&gt;&lt;p&gt;Note that the default order-direction for all fields is &lt;i&gt;ascending&lt;/i&gt;, except for all time- and date-related fields (like &lt;i&gt;date&lt;/i&gt;, &lt;i&gt;importDate&lt;/i&gt;, &lt;i&gt;lastSuccessfulUpdate&lt;/i&gt;, ...) where the default is &lt;i&gt;descending&lt;/i&gt;. You can specify a direction for every sorting field. This is done by appending the suffix &lt;i&gt;,asc&lt;/i&gt; or &lt;i&gt;,desc&lt;/i&gt; to the field name. Like this: &lt;i&gt;order&#x3D;field1,desc,field2,field3,asc&lt;/i&gt;&lt;/p&gt;&lt;p&gt;In the above example, &lt;i&gt;field1&lt;/i&gt; and &lt;i&gt;field2&lt;/i&gt; are sorted descending, &lt;i&gt;field3&lt;/i&gt; is sorted ascending.&lt;/p&gt;&lt;p&gt;Possible values:&lt;table&gt;&lt;tr&gt;&lt;th&gt;Name&lt;/th&gt;&lt;th&gt;Description&lt;/th&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;id&lt;/td&gt;&lt;td&gt;The ID of the keyword rule.&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;keyword&lt;/td&gt;&lt;td&gt;The keyword.&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;scope&lt;/td&gt;&lt;td&gt;The scope in which the keyword has been mentioned. Allowed values are:&lt;br /&gt;&lt;i&gt;type.&lt;/i&gt;&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;category&lt;/td&gt;&lt;td&gt;The category id to which transactions with matching keyword will be associated.&lt;br /&gt;&lt;br /&gt;Example: &lt;i&gt;8502&lt;/i&gt;&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;counterpart&lt;/td&gt;&lt;td&gt;The counterpart to set in transactions with matching keyword&lt;br /&gt;&lt;br /&gt;Example: &lt;i&gt;ALDI Süd&lt;/i&gt;&lt;/td&gt;&lt;/tr&gt;&lt;/table&gt;&lt;/p&gt; (optional)
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IGetKeywordRuleListApiResponse"/></returns>
    public async Task<IGetKeywordRuleListApiResponse> GetKeywordRuleListAsync(Option<int> page = default, Option<int> perPage = default, Option<List<string?>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // Only order and the request id can be explicit nulls here.
            ValidateGetKeywordRuleList(order, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/mandatorAdmin/keywordRules";

                // The same encoding rule as the IBAN list: only the options that were passed
                // become query keys, each assigned once.
                NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                if (page.IsSet)
                    parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value);

                if (perPage.IsSet)
                    parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value);

                if (order.IsSet)
                    parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value);

                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                OAuthToken tokenLocalVar1 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                OAuthToken tokenLocalVar2 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                // Read-only call; the Accept header is the only media header set.
                httpRequestMessageLocalVar.Method = new HttpMethod("GET");
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    GetKeywordRuleListApiResponse apiResponseLocalVar = new GetKeywordRuleListApiResponse(LoggerFactory.CreateLogger<GetKeywordRuleListApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/api/v2/mandatorAdmin/keywordRules", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterGetKeywordRuleListDefaultImplementation(apiResponseLocalVar, page, perPage, order, xRequestId);

                    Events.ExecuteOnGetKeywordRuleList(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode is HttpStatusCode.TooManyRequests)
                        tokenBaseLocalVars.ForEach(x => x.BeginRateLimit());

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exceptionLocalVar)
        {
            // The error hook receives every option that was passed, so an implemented OnError hook
            // can log the failing query.
            OnErrorGetKeywordRuleListDefaultImplementation(exceptionLocalVar, "/api/v2/mandatorAdmin/keywordRules", uriBuilderLocalVar.Path, page, perPage, order, xRequestId);
            Events.ExecuteOnErrorGetKeywordRuleList(exceptionLocalVar);
            throw;
        }
    }

    partial void FormatGetUserList(Option<DateOnly> minRegistrationDate, Option<DateOnly> maxRegistrationDate, Option<DateOnly> minDeletionDate, Option<DateOnly> maxDeletionDate, Option<DateOnly> minLastActiveDate, Option<DateOnly> maxLastActiveDate, Option<bool> includeMonthlyStats, Option<string?> monthlyStatsStartDate, Option<string?> monthlyStatsEndDate, Option<int> minBankConnectionCountInMonthlyStats, Option<string?> userId, Option<bool> isDeleted, Option<bool> isLocked, Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId);
    /// <summary>
    /// Only the reference-typed options are null-checked. Dates, booleans and ints cannot be null,
    /// and their ranges (for example page greater than zero) are left to the server.
    /// </summary>
    private void ValidateGetUserList(Option<string?> monthlyStatsStartDate, Option<string?> monthlyStatsEndDate, Option<string?> userId, Option<List<string?>?> order, Option<string?> xRequestId)
    {
        if (monthlyStatsStartDate.IsSet && monthlyStatsStartDate.Value == null)
            throw new ArgumentNullException(nameof(monthlyStatsStartDate));

        if (monthlyStatsEndDate.IsSet && monthlyStatsEndDate.Value == null)
            throw new ArgumentNullException(nameof(monthlyStatsEndDate));

        if (userId.IsSet && userId.Value == null)
            throw new ArgumentNullException(nameof(userId));

        if (order.IsSet && order.Value == null)
            throw new ArgumentNullException(nameof(order));

        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
    }

    private void AfterGetUserListDefaultImplementation(IGetUserListApiResponse apiResponseLocalVar, Option<DateOnly> minRegistrationDate, Option<DateOnly> maxRegistrationDate, Option<DateOnly> minDeletionDate, Option<DateOnly> maxDeletionDate, Option<DateOnly> minLastActiveDate, Option<DateOnly> maxLastActiveDate, Option<bool> includeMonthlyStats, Option<string?> monthlyStatsStartDate, Option<string?> monthlyStatsEndDate, Option<int> minBankConnectionCountInMonthlyStats, Option<string?> userId, Option<bool> isDeleted, Option<bool> isLocked, Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        AfterGetUserList(ref suppressDefaultLog, apiResponseLocalVar, minRegistrationDate, maxRegistrationDate, minDeletionDate, maxDeletionDate, minLastActiveDate, maxLastActiveDate, includeMonthlyStats, monthlyStatsStartDate, monthlyStatsEndDate, minBankConnectionCountInMonthlyStats, userId, isDeleted, isLocked, page, perPage, order, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogInformation("{0,-9} | {1} | {3}", (((IApiResponse)apiResponseLocalVar).DownloadedAt - ((IApiResponse)apiResponseLocalVar).RequestedAt).TotalSeconds, ((IApiResponse)apiResponseLocalVar).StatusCode, ((IApiResponse)apiResponseLocalVar).Path);
    }

    partial void AfterGetUserList(ref bool suppressDefaultLog, IGetUserListApiResponse apiResponseLocalVar, Option<DateOnly> minRegistrationDate, Option<DateOnly> maxRegistrationDate, Option<DateOnly> minDeletionDate, Option<DateOnly> maxDeletionDate, Option<DateOnly> minLastActiveDate, Option<DateOnly> maxLastActiveDate, Option<bool> includeMonthlyStats, Option<string?> monthlyStatsStartDate, Option<string?> monthlyStatsEndDate, Option<int> minBankConnectionCountInMonthlyStats, Option<string?> userId, Option<bool> isDeleted, Option<bool> isLocked, Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId);

    private void OnErrorGetUserListDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<DateOnly> minRegistrationDate, Option<DateOnly> maxRegistrationDate, Option<DateOnly> minDeletionDate, Option<DateOnly> maxDeletionDate, Option<DateOnly> minLastActiveDate, Option<DateOnly> maxLastActiveDate, Option<bool> includeMonthlyStats, Option<string?> monthlyStatsStartDate, Option<string?> monthlyStatsEndDate, Option<int> minBankConnectionCountInMonthlyStats, Option<string?> userId, Option<bool> isDeleted, Option<bool> isLocked, Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        OnErrorGetUserList(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, minRegistrationDate, maxRegistrationDate, minDeletionDate, maxDeletionDate, minLastActiveDate, maxLastActiveDate, includeMonthlyStats, monthlyStatsStartDate, monthlyStatsEndDate, minBankConnectionCountInMonthlyStats, userId, isDeleted, isLocked, page, perPage, order, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    partial void OnErrorGetUserList(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<DateOnly> minRegistrationDate, Option<DateOnly> maxRegistrationDate, Option<DateOnly> minDeletionDate, Option<DateOnly> maxDeletionDate, Option<DateOnly> minLastActiveDate, Option<DateOnly> maxLastActiveDate, Option<bool> includeMonthlyStats, Option<string?> monthlyStatsStartDate, Option<string?> monthlyStatsEndDate, Option<int> minBankConnectionCountInMonthlyStats, Option<string?> userId, Option<bool> isDeleted, Option<bool> isLocked, Option<int> page, Option<int> perPage, Option<List<string?>?> order, Option<string?> xRequestId);

    /// <summary>
    /// Get user list Get a page of users with basic info about each one. &lt;p&gt;This information comes from <b>zaldaTec Access</b> directly. In addition to that, you can also use the parameter &lt;i&gt;includeMonthlyStats&lt;/i&gt;, which will provide monthly bank connection stats, in order to check how a specific user is using the API.&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <param name="minRegistrationDate">Search only for users that were registered on or after the given date. (optional)</param>
    /// <param name="maxRegistrationDate">Search only for users that were registered before the given date. (optional)</param>
    /// <param name="minDeletionDate">Search only for users that were deleted on or after the given date. (optional)</param>
    /// <param name="maxDeletionDate">Search only for users that were deleted before the given date. (optional)</param>
    /// <param name="minLastActiveDate">Search only for users that were active on or after the given date. This is determined based on the last activity (or monthly stats) of a user, and not the &lt;i&gt;isLocked&lt;/i&gt; indicator, which has to be checked separately. (optional)</param>
    /// <param name="maxLastActiveDate">Search only for users that were active before the given date. This is determined based on the last activity (or monthly stats) of a user, and not the &lt;i&gt;isLocked&lt;/i&gt; indicator, which has to be checked separately. (optional)</param>
    /// <param name="includeMonthlyStats">If true, each user in the result will contain the user&#39;s complete bank connection stats summary for the given month range. &lt;p&gt;You can either choose to specify both, start date and end date (&lt;i&gt;monthlyStatsStartDate&lt;/i&gt; and &lt;i&gt;monthlyStatsEndDate&lt;/i&gt;), in which case stats are returned for a custom date range, or you can specify none of them, in which case the stats are returned for \&quot;this\&quot; month (= current year and month). It&#39;s not possible to choose only one out of start or end.&lt;/p&gt; (optional, default to false)</param>
    /// <param name="monthlyStatsStartDate">The first month, in the format &lt;i&gt;YYYY-MM&lt;/i&gt;, you want to include monthly stats for. Only relevant when used together with &lt;i&gt;monthlyStatsEndDate&lt;/i&gt; and &lt;i&gt;includeMonthlyStats&lt;/i&gt;. Stats are calculated on current data, so the start (and end) date must be in the past. (optional)</param>
    /// <param name="monthlyStatsEndDate">The last month, in the format &lt;i&gt;YYYY-MM&lt;/i&gt;, you want to include monthly stats for. Only relevant when used together with &lt;i&gt;monthlyStatsStartDate&lt;/i&gt; and &lt;i&gt;includeMonthlyStats&lt;/i&gt;. Stats are calculated on current data, so the start (and end) date must be in the past. (optional)</param>
    /// <param name="minBankConnectionCountInMonthlyStats">Specify a minimum number of active bank connections in &lt;b&gt;monthlyStats&lt;/b&gt; to filter the list. This is useful if a user with zero bank connections (and possibly zero monthly stats), is skewing the average. &lt;br&gt;If parameters &lt;i&gt;monthlyStatsStartDate&lt;/i&gt; and &lt;i&gt;monthlyStatsEndDate&lt;/i&gt; are given, the filter is applied on monthly stats provided for specified range. (optional)</param>
    /// <param name="userId">Specify all or part of a user ID to filter the list. If part of an ID is specified, you can use the percentage sign (%) as wildcard. The circumflex sign (^) is not allowed to be used. (optional)</param>
    /// <param name="isDeleted">If false, users which have been already deleted are excluded from the result (but users that are &lt;i&gt;scheduled for deletion&lt;/i&gt; remain). If true, deleted (and also scheduled for deletion) users will be included in the result. (optional, default to false)</param>
    /// <param name="isLocked">If true, only locked users will be included. If false, only unlocked users will be returned. If not specified, the result will contain any users both locked and unlocked. (optional)</param>
    /// <param name="page">The result page which you want to retrieve. Must be greater than zero. This parameter is used in combination with perPage. (optional, default to 1)</param>
    /// <param name="perPage">Number of elements per page that you want to retrieve. To define the actual page, use the &lt;i&gt;page&lt;/i&gt; query parameter. (optional, default to 20)</param>
    /// <param name="order">The fields to sort the returned list of results by. By default, results are sorted by ID in ascending order. &lt;p&gt;&lt;b&gt;Note&lt;/b&gt;: When &lt;i&gt;includeMonthlyStats&lt;/i&gt; is false, the available fields for sorting are: &lt;i&gt;id, registrationDate, lastActiveDate, isDeleted, deletionDate, isLocked&lt;/i&gt;. If &lt;i&gt;includeMonthlyStats&lt;/i&gt; is true, the available fields are: &lt;i&gt;id, statsLastActiveDate, statsAvgBankConnections, statsEndOfMonthBankConnections, statsMaxBankConnections&lt;/i&gt;.&lt;/p&gt;&lt;p&gt;If you want to sort by multiple fields, you can separate multiple values by comma (e.g.: &lt;i&gt;order&#x3D;field1,field2,field3&lt;/i&gt;)&lt;/p&gt;&lt;p&gt;Note that the default order-direction for all fields is &lt;i&gt;ascending&lt;/i&gt;, except for all time- and date-related (&lt;i&gt;date&lt;/i&gt;, &lt;i&gt;registrationDate&lt;/i&gt;, &lt;i&gt;lastActiveDate&lt;/i&gt;, ...) and monthly stats fields (&lt;i&gt;statsAvgBankConnections&lt;/i&gt;, &lt;i&gt;statsEndOfMonthBankConnections&lt;/i&gt;, &lt;i&gt;statsMaxBankConnections&lt;/i&gt;) where the default is &lt;i&gt;descending&lt;/i&gt;. You can specify a direction for every sorting field. This is done by appending the suffix &lt;i&gt;,asc&lt;/i&gt; or &lt;i&gt;,desc&lt;/i&gt; to the field name. Like this: &lt;i&gt;order&#x3D;field1,desc,field2,field3,asc&lt;/i&gt;&lt;/p&gt; (optional)
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IGetUserListApiResponse"/></returns>
    public async Task<IGetUserListApiResponse?> GetUserListOrDefaultAsync(Option<DateOnly> minRegistrationDate = default, Option<DateOnly> maxRegistrationDate = default, Option<DateOnly> minDeletionDate = default, Option<DateOnly> maxDeletionDate = default, Option<DateOnly> minLastActiveDate = default, Option<DateOnly> maxLastActiveDate = default, Option<bool> includeMonthlyStats = default, Option<string?> monthlyStatsStartDate = default, Option<string?> monthlyStatsEndDate = default, Option<int> minBankConnectionCountInMonthlyStats = default, Option<string?> userId = default, Option<bool> isDeleted = default, Option<bool> isLocked = default, Option<int> page = default, Option<int> perPage = default, Option<List<string?>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        try
        {
            return await GetUserListAsync(minRegistrationDate, maxRegistrationDate, minDeletionDate, maxDeletionDate, minLastActiveDate, maxLastActiveDate, includeMonthlyStats, monthlyStatsStartDate, monthlyStatsEndDate, minBankConnectionCountInMonthlyStats, userId, isDeleted, isLocked, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            // Returns null on any exception, including bad filter values that the server answers
            // with a response rather than an exception. Those arrive as a non-null response with
            // IsBadRequest set.
            return null;
        }
    }

    /// <summary>
    /// Get user list Get a page of users with basic info about each one. &lt;p&gt;This information comes from <b>zaldaTec Access</b> directly. In addition to that, you can also use the parameter &lt;i&gt;includeMonthlyStats&lt;/i&gt;, which will provide monthly bank connection stats, in order to check how a specific user is using the API.&lt;/p&gt;&lt;br /&gt;&lt;br /&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <exception cref="ApplicationException">Thrown when credential are not set or fails to create the API token.</exception>
    /// <exception cref="HttpRequestException">Thrown when fails to make API call.</exception>
    /// <param name="minRegistrationDate">Search only for users that were registered on or after the given date. (optional)</param>
    /// <param name="maxRegistrationDate">Search only for users that were registered before the given date. (optional)</param>
    /// <param name="minDeletionDate">Search only for users that were deleted on or after the given date. (optional)</param>
    /// <param name="maxDeletionDate">Search only for users that were deleted before the given date. (optional)</param>
    /// <param name="minLastActiveDate">Search only for users that were active on or after the given date. This is determined based on the last activity (or monthly stats) of a user, and not the &lt;i&gt;isLocked&lt;/i&gt; indicator, which has to be checked separately. (optional)</param>
    /// <param name="maxLastActiveDate">Search only for users that were active before the given date. This is determined based on the last activity (or monthly stats) of a user, and not the &lt;i&gt;isLocked&lt;/i&gt; indicator, which has to be checked separately. (optional)</param>
    /// <param name="includeMonthlyStats">If true, each user in the result will contain the user&#39;s complete bank connection stats summary for the given month range. &lt;p&gt;You can either choose to specify both, start date and end date (&lt;i&gt;monthlyStatsStartDate&lt;/i&gt; and &lt;i&gt;monthlyStatsEndDate&lt;/i&gt;), in which case stats are returned for a custom date range, or you can specify none of them, in which case the stats are returned for \&quot;this\&quot; month (= current year and month). It&#39;s not possible to choose only one out of start or end.&lt;/p&gt; (optional, default to false)</param>
    /// <param name="monthlyStatsStartDate">The first month, in the format &lt;i&gt;YYYY-MM&lt;/i&gt;, you want to include monthly stats for. Only relevant when used together with &lt;i&gt;monthlyStatsEndDate&lt;/i&gt; and &lt;i&gt;includeMonthlyStats&lt;/i&gt;. Stats are calculated on current data, so the start (and end) date must be in the past. (optional)</param>
    /// <param name="monthlyStatsEndDate">The last month, in the format &lt;i&gt;YYYY-MM&lt;/i&gt;, you want to include monthly stats for. Only relevant when used together with &lt;i&gt;monthlyStatsStartDate&lt;/i&gt; and &lt;i&gt;includeMonthlyStats&lt;/i&gt;. Stats are calculated on current data, so the start (and end) date must be in the past. (optional)</param>
    /// <param name="minBankConnectionCountInMonthlyStats">Specify a minimum number of active bank connections in &lt;b&gt;monthlyStats&lt;/b&gt; to filter the list. This is useful if a user with zero bank connections (and possibly zero monthly stats), is skewing the average. &lt;br&gt;If parameters &lt;i&gt;monthlyStatsStartDate&lt;/i&gt; and &lt;i&gt;monthlyStatsEndDate&lt;/i&gt; are given, the filter is applied on monthly stats provided for specified range. (optional)</param>
    /// <param name="userId">Specify all or part of a user ID to filter the list. If part of an ID is specified, you can use the percentage sign (%) as wildcard. The circumflex sign (^) is not allowed to be used. (optional)</param>
    /// <param name="isDeleted">If false, users which have been already deleted are excluded from the result (but users that are &lt;i&gt;scheduled for deletion&lt;/i&gt; remain). If true, deleted (and also scheduled for deletion) users will be included in the result. (optional, default to false)</param>
    /// <param name="isLocked">If true, only locked users will be included. If false, only unlocked users will be returned. If not specified, the result will contain any users both locked and unlocked. (optional)</param>
    /// <param name="page">The result page which you want to retrieve. Must be greater than zero. This parameter is used in combination with perPage. (optional, default to 1)</param>
    /// <param name="perPage">Number of elements per page that you want to retrieve. To define the actual page, use the &lt;i&gt;page&lt;/i&gt; query parameter. (optional, default to 20)</param>
    /// <param name="order">The fields to sort the returned list of results by. By default, results are sorted by ID in ascending order. &lt;p&gt;&lt;b&gt;Note&lt;/b&gt;: When &lt;i&gt;includeMonthlyStats&lt;/i&gt; is false, the available fields for sorting are: &lt;i&gt;id, registrationDate, lastActiveDate, isDeleted, deletionDate, isLocked&lt;/i&gt;. If &lt;i&gt;includeMonthlyStats&lt;/i&gt; is true, the available fields are: &lt;i&gt;id, statsLastActiveDate, statsAvgBankConnections, statsEndOfMonthBankConnections, statsMaxBankConnections&lt;/i&gt;.&lt;/p&gt;&lt;p&gt;If you want to sort by multiple fields, you can separate multiple values by comma (e.g.: &lt;i&gt;order&#x3D;field1,field2,field3&lt;/i&gt;)&lt;/p&gt;&lt;p&gt;Note that the default order-direction for all fields is &lt;i&gt;ascending&lt;/i&gt;, except for all time- and date-related (&lt;i&gt;date&lt;/i&gt;, &lt;i&gt;registrationDate&lt;/i&gt;, &lt;i&gt;lastActiveDate&lt;/i&gt;, ...) and monthly stats fields (&lt;i&gt;statsAvgBankConnections&lt;/i&gt;, &lt;i&gt;statsEndOfMonthBankConnections&lt;/i&gt;, &lt;i&gt;statsMaxBankConnections&lt;/i&gt;) where the default is &lt;i&gt;descending&lt;/i&gt;. You can specify a direction for every sorting field. This is done by appending the suffix &lt;i&gt;,asc&lt;/i&gt; or &lt;i&gt;,desc&lt;/i&gt; to the field name. Like this: &lt;i&gt;order&#x3D;field1,desc,field2,field3,asc&lt;/i&gt;&lt;/p&gt; (optional)
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="IGetUserListApiResponse"/></returns>
    public async Task<IGetUserListApiResponse> GetUserListAsync(Option<DateOnly> minRegistrationDate = default, Option<DateOnly> maxRegistrationDate = default, Option<DateOnly> minDeletionDate = default, Option<DateOnly> maxDeletionDate = default, Option<DateOnly> minLastActiveDate = default, Option<DateOnly> maxLastActiveDate = default, Option<bool> includeMonthlyStats = default, Option<string?> monthlyStatsStartDate = default, Option<string?> monthlyStatsEndDate = default, Option<int> minBankConnectionCountInMonthlyStats = default, Option<string?> userId = default, Option<bool> isDeleted = default, Option<bool> isLocked = default, Option<int> page = default, Option<int> perPage = default, Option<List<string?>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // Runs before any URI work, so an explicit null option throws without building a
            // query.
            ValidateGetUserList(monthlyStatsStartDate, monthlyStatsEndDate, userId, order, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/mandatorAdmin/getUserList";

                // Each passed option becomes one query key with its value formatted by
                // ParameterToString. An unset option adds nothing, so the server default applies.
                NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                if (minRegistrationDate.IsSet)
                    parseQueryStringLocalVar["minRegistrationDate"] = ClientUtils.ParameterToString(minRegistrationDate.Value);

                if (maxRegistrationDate.IsSet)
                    parseQueryStringLocalVar["maxRegistrationDate"] = ClientUtils.ParameterToString(maxRegistrationDate.Value);

                if (minDeletionDate.IsSet)
                    parseQueryStringLocalVar["minDeletionDate"] = ClientUtils.ParameterToString(minDeletionDate.Value);

                if (maxDeletionDate.IsSet)
                    parseQueryStringLocalVar["maxDeletionDate"] = ClientUtils.ParameterToString(maxDeletionDate.Value);

                if (minLastActiveDate.IsSet)
                    parseQueryStringLocalVar["minLastActiveDate"] = ClientUtils.ParameterToString(minLastActiveDate.Value);

                if (maxLastActiveDate.IsSet)
                    parseQueryStringLocalVar["maxLastActiveDate"] = ClientUtils.ParameterToString(maxLastActiveDate.Value);

                if (includeMonthlyStats.IsSet)
                    parseQueryStringLocalVar["includeMonthlyStats"] = ClientUtils.ParameterToString(includeMonthlyStats.Value);

                // The start and end months are sent independently. Passing only one of them is not
                // caught here and is left to the server to reject.
                if (monthlyStatsStartDate.IsSet)
                    parseQueryStringLocalVar["monthlyStatsStartDate"] = ClientUtils.ParameterToString(monthlyStatsStartDate.Value);

                if (monthlyStatsEndDate.IsSet)
                    parseQueryStringLocalVar["monthlyStatsEndDate"] = ClientUtils.ParameterToString(monthlyStatsEndDate.Value);

                if (minBankConnectionCountInMonthlyStats.IsSet)
                    parseQueryStringLocalVar["minBankConnectionCountInMonthlyStats"] = ClientUtils.ParameterToString(minBankConnectionCountInMonthlyStats.Value);

                if (userId.IsSet)
                    parseQueryStringLocalVar["userId"] = ClientUtils.ParameterToString(userId.Value);

                if (isDeleted.IsSet)
                    parseQueryStringLocalVar["isDeleted"] = ClientUtils.ParameterToString(isDeleted.Value);

                if (isLocked.IsSet)
                    parseQueryStringLocalVar["isLocked"] = ClientUtils.ParameterToString(isLocked.Value);

                if (page.IsSet)
                    parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value);

                if (perPage.IsSet)
                    parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value);

                if (order.IsSet)
                    parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value);

                // With many filters the URI can grow long; all of it is built here before the
                // tokens are fetched.
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                OAuthToken tokenLocalVar1 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                OAuthToken tokenLocalVar2 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = new HttpMethod("GET");
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // The query built above is part of the URI sent; filters that were not passed are
                // absent, not sent as empty values.
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    GetUserListApiResponse apiResponseLocalVar = new GetUserListApiResponse(LoggerFactory.CreateLogger<GetUserListApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/api/v2/mandatorAdmin/getUserList", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterGetUserListDefaultImplementation(apiResponseLocalVar, minRegistrationDate, maxRegistrationDate, minDeletionDate, maxDeletionDate, minLastActiveDate, maxLastActiveDate, includeMonthlyStats, monthlyStatsStartDate, monthlyStatsEndDate, minBankConnectionCountInMonthlyStats, userId, isDeleted, isLocked, page, perPage, order, xRequestId);

                    Events.ExecuteOnGetUserList(apiResponseLocalVar);

                    // Paging through many users can hit 429. Each marked token affects every later
                    // call that uses the same provider.
                    if (apiResponseLocalVar.StatusCode is HttpStatusCode.TooManyRequests)
                        tokenBaseLocalVars.ForEach(x => x.BeginRateLimit());

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exceptionLocalVar)
        {
            // All seventeen options are forwarded unchanged to the hook, whether or not they were
            // passed.
            OnErrorGetUserListDefaultImplementation(exceptionLocalVar, "/api/v2/mandatorAdmin/getUserList", uriBuilderLocalVar.Path, minRegistrationDate, maxRegistrationDate, minDeletionDate, maxDeletionDate, minLastActiveDate, maxLastActiveDate, includeMonthlyStats, monthlyStatsStartDate, monthlyStatsEndDate, minBankConnectionCountInMonthlyStats, userId, isDeleted, isLocked, page, perPage, order, xRequestId);
            Events.ExecuteOnErrorGetUserList(exceptionLocalVar);
            throw;
        }
    }

    partial void FormatSwitchApiVersion(SwitchApiVersionParams switchApiVersionParams, Option<string?> xRequestId);
    private void ValidateSwitchApiVersion(SwitchApiVersionParams switchApiVersionParams, Option<string?> xRequestId)
    {
        if (switchApiVersionParams == null)
            throw new ArgumentNullException(nameof(switchApiVersionParams));

        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
    }

    private void AfterSwitchApiVersionDefaultImplementation(ISwitchApiVersionApiResponse apiResponseLocalVar, SwitchApiVersionParams switchApiVersionParams, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        AfterSwitchApiVersion(ref suppressDefaultLog, apiResponseLocalVar, switchApiVersionParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogInformation("{0,-9} | {1} | {3}", (((IApiResponse)apiResponseLocalVar).DownloadedAt - ((IApiResponse)apiResponseLocalVar).RequestedAt).TotalSeconds, ((IApiResponse)apiResponseLocalVar).StatusCode, ((IApiResponse)apiResponseLocalVar).Path);
    }

    partial void AfterSwitchApiVersion(ref bool suppressDefaultLog, ISwitchApiVersionApiResponse apiResponseLocalVar, SwitchApiVersionParams switchApiVersionParams, Option<string?> xRequestId);

    private void OnErrorSwitchApiVersionDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, SwitchApiVersionParams switchApiVersionParams, Option<string?> xRequestId)
    {
        bool suppressDefaultLog = false;
        OnErrorSwitchApiVersion(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, switchApiVersionParams, xRequestId);
        if (!suppressDefaultLog)
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    partial void OnErrorSwitchApiVersion(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, SwitchApiVersionParams switchApiVersionParams, Option<string?> xRequestId);

    /// <summary>
    /// Switch to a different API version Switch to a different API version. &lt;p&gt;The version you select here will be the version that will be used in zaldaTec Access for all requests which don&#39;t explicitly specify an API version. This setting has a mandator wide effect on all users of the respective mandator, and will also affect all API tokens that had been requested before the API version change.&lt;/p&gt;&lt;br&gt;&lt;br&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <param name="switchApiVersionParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="ISwitchApiVersionApiResponse"/></returns>
    public async Task<ISwitchApiVersionApiResponse?> SwitchApiVersionOrDefaultAsync(SwitchApiVersionParams switchApiVersionParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        try
        {
            // A null result may mean the version was not switched or that the call failed locally.
            // Callers that must know should use the throwing variant.
            return await SwitchApiVersionAsync(switchApiVersionParams, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Switch to a different API version Switch to a different API version. &lt;p&gt;The version you select here will be the version that will be used in zaldaTec Access for all requests which don&#39;t explicitly specify an API version. This setting has a mandator wide effect on all users of the respective mandator, and will also affect all API tokens that had been requested before the API version change.&lt;/p&gt;&lt;br&gt;&lt;br&gt;API version: v2 - 2025-05-20
    /// </summary>
    /// <exception cref="ApplicationException">Thrown when credential are not set or fails to create the API token.</exception>
    /// <exception cref="HttpRequestException">Thrown when fails to make API call.</exception>
    /// <param name="switchApiVersionParams"></param>
    /// <param name="xRequestId">A correlation id that is passed to all log entries on server side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A Task containing <see cref="ISwitchApiVersionApiResponse"/></returns>
    public async Task<ISwitchApiVersionApiResponse> SwitchApiVersionAsync(SwitchApiVersionParams switchApiVersionParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // The switch body is required. Because the switch affects the whole mandator, it is
            // refused locally before any request is made.
            ValidateSwitchApiVersion(switchApiVersionParams, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/mandatorAdmin/switchApiVersion";

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter
                // The chosen version travels in the JSON body. The server applies it to all
                // requests that name no version, including those using older tokens.
                httpRequestMessageLocalVar.Content = (switchApiVersionParams as object) is System.IO.Stream stream ? new StreamContent(stream) : new StringContent(System.Text.Json.JsonSerializer.Serialize(switchApiVersionParams, _jsonSerializerOptions));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                OAuthToken tokenLocalVar1 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                OAuthToken tokenLocalVar2 = await OauthTokenProvider.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar);

                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    SwitchApiVersionApiResponse apiResponseLocalVar = new SwitchApiVersionApiResponse(LoggerFactory.CreateLogger<SwitchApiVersionApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/api/v2/mandatorAdmin/switchApiVersion", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterSwitchApiVersionDefaultImplementation(apiResponseLocalVar, switchApiVersionParams, xRequestId);

                    Events.ExecuteOnSwitchApiVersion(apiResponseLocalVar);

                    // A 429 here means the switch did not happen; the tokens are marked so the
                    // next attempt can wait.
                    if (apiResponseLocalVar.StatusCode is HttpStatusCode.TooManyRequests)
                        tokenBaseLocalVars.ForEach(x => x.BeginRateLimit());

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exceptionLocalVar)
        {
            // The body is passed along so an implemented hook can report which version was
            // requested.
            OnErrorSwitchApiVersionDefaultImplementation(exceptionLocalVar, "/api/v2/mandatorAdmin/switchApiVersion", uriBuilderLocalVar.Path, switchApiVersionParams, xRequestId);
            Events.ExecuteOnErrorSwitchApiVersion(exceptionLocalVar);
            throw;
        }
    }

    /// <summary>
    /// Provides a parsable model for a <see cref="ChangeClientCredentials"/> response.
    /// </summary>
    public partial class ChangeClientCredentialsApiResponse : ApiResponse, IChangeClientCredentialsApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public new ILogger<ChangeClientCredentialsApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="ChangeClientCredentials"/> API response constructor.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public ChangeClientCredentialsApiResponse(ILogger<ChangeClientCredentialsApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The typed logger hides the base Logger, so deserialization errors are written under
            // this response type's category.
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns true if the response is 400.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 400.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? BadRequest()
        {
            // Returns null for any other status without touching the body, so calling the wrong
            // parser is cheap and quiet.
            if (!IsBadRequest)
                return null;

            // RawContent is assumed non-null. If it is null, the serializer throws, which only the
            // Try variant catches.
            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 400 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryBadRequest([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            // Cleared first so the out value is null on every failure path: wrong status, thrown
            // deserialization, or a body that deserializes to JSON null.
            result = null;
            try
            {
                // Runs inside the try because a malformed body or a null RawContent makes
                // Deserialize throw. That exception is logged and swallowed, and the method
                // returns false instead of throwing.
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 401.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 401.
        /// </summary>
        /// <returns><see cref="Model.BadCredentialsError"/></returns>
        public Model.BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return JsonSerializer.Deserialize<Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 401 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryUnauthorized([NotNullWhen(true)] out Model.BadCredentialsError? result)
        {
            result = null;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 403.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 403.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 403 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryForbidden([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = Forbidden();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 422.
        /// </summary>
        public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 422.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? UnprocessableContent()
        {
            if (!IsUnprocessableContent)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 422 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryUnprocessableContent([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = UnprocessableContent();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.UnprocessableEntity);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 500.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 500.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 500 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryInternalServerError([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = InternalServerError();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
            }

            return result != null;
        }

        /// <summary>
        /// Deserialization failures go through an overridable hook. By default they are logged with
        /// the status code and never rethrown.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            bool suppressDefaultLog = false;
            OnDeserializationError(ref suppressDefaultLog, exception, httpStatusCode);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }

        partial void OnDeserializationError(ref bool suppressDefaultLog, Exception exception, HttpStatusCode httpStatusCode);
    }

    /// <summary>
    /// Provides a parsable model for a <see cref="CreateIbanRules"/> response.
    /// </summary>
    public partial class CreateIbanRulesApiResponse : ApiResponse, ICreateIbanRulesApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public new ILogger<CreateIbanRulesApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="CreateIbanRules"/> API response constructor.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public CreateIbanRulesApiResponse(ILogger<CreateIbanRulesApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 201.
        /// </summary>
        public bool IsCreated => HttpStatusCode.Created == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 201.
        /// </summary>
        /// <returns><see cref="Model.IbanRuleList"/></returns>
        public Model.IbanRuleList? Created()
        {
            if (!IsCreated)
                return null;

            // A 201 body is the list of created rules. It is parsed only when the status is
            // exactly Created, so a 200 reply would return null.
            return JsonSerializer.Deserialize<Model.IbanRuleList>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 201 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryCreated([NotNullWhen(true)] out Model.IbanRuleList? result)
        {
            result = null;
            try
            {
                result = Created();
            }
            catch (Exception e)
            {
                // The status passed in names the expected code, which is also the actual one,
                // since Created returns before deserializing otherwise.
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Created);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 400.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 400.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 400 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryBadRequest([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 401.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 401.
        /// </summary>
        /// <returns><see cref="Model.BadCredentialsError"/></returns>
        public Model.BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return JsonSerializer.Deserialize<Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 401 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryUnauthorized([NotNullWhen(true)] out Model.BadCredentialsError? result)
        {
            result = null;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 403.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 403.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 403 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryForbidden([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = Forbidden();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 404.
        /// </summary>
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 404.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? NotFound()
        {
            if (!IsNotFound)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 404 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryNotFound([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = NotFound();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 422.
        /// </summary>
        public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 422.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? UnprocessableContent()
        {
            if (!IsUnprocessableContent)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 422 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryUnprocessableContent([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = UnprocessableContent();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.UnprocessableEntity);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 500.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 500.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 500 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryInternalServerError([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = InternalServerError();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            bool suppressDefaultLog = false;
            OnDeserializationError(ref suppressDefaultLog, exception, httpStatusCode);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }

        partial void OnDeserializationError(ref bool suppressDefaultLog, Exception exception, HttpStatusCode httpStatusCode);
    }

    /// <summary>
    /// Provides a parsable model for a <see cref="CreateKeywordRules"/> response.
    /// </summary>
    public partial class CreateKeywordRulesApiResponse : ApiResponse, ICreateKeywordRulesApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public new ILogger<CreateKeywordRulesApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="CreateKeywordRules"/> API response constructor.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public CreateKeywordRulesApiResponse(ILogger<CreateKeywordRulesApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 201.
        /// </summary>
        public bool IsCreated => HttpStatusCode.Created == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 201.
        /// </summary>
        /// <returns><see cref="Model.KeywordRuleList"/></returns>
        public Model.KeywordRuleList? Created()
        {
            if (!IsCreated)
                return null;

            return JsonSerializer.Deserialize<Model.KeywordRuleList>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 201 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryCreated([NotNullWhen(true)] out Model.KeywordRuleList? result)
        {
            result = null;
            try
            {
                result = Created();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Created);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 400.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 400.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 400 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryBadRequest([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 401.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 401.
        /// </summary>
        /// <returns><see cref="Model.BadCredentialsError"/></returns>
        public Model.BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return JsonSerializer.Deserialize<Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 401 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryUnauthorized([NotNullWhen(true)] out Model.BadCredentialsError? result)
        {
            result = null;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 403.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 403.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 403 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryForbidden([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = Forbidden();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 404.
        /// </summary>
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 404.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? NotFound()
        {
            if (!IsNotFound)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 404 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryNotFound([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = NotFound();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 422.
        /// </summary>
        public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 422.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? UnprocessableContent()
        {
            if (!IsUnprocessableContent)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 422 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryUnprocessableContent([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = UnprocessableContent();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.UnprocessableEntity);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 500.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 500.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 500 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryInternalServerError([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = InternalServerError();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            bool suppressDefaultLog = false;
            OnDeserializationError(ref suppressDefaultLog, exception, httpStatusCode);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }

        partial void OnDeserializationError(ref bool suppressDefaultLog, Exception exception, HttpStatusCode httpStatusCode);
    }

    /// <summary>
    /// Provides a parsable model for a <see cref="DeleteIbanRules"/> response.
    /// </summary>
    public partial class DeleteIbanRulesApiResponse : ApiResponse, IDeleteIbanRulesApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public new ILogger<DeleteIbanRulesApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="DeleteIbanRules"/> API response constructor.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public DeleteIbanRulesApiResponse(ILogger<DeleteIbanRulesApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 200.
        /// </summary>
        /// <returns><see cref="Model.IdentifierList"/></returns>
        public Model.IdentifierList? Ok()
        {
            if (!IsOk)
                return null;

            // A 200 body parses to the list of identifiers the server reports as deleted.
            return JsonSerializer.Deserialize<Model.IdentifierList>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 200 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryOk([NotNullWhen(true)] out Model.IdentifierList? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 400.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 400.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 400 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryBadRequest([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 401.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 401.
        /// </summary>
        /// <returns><see cref="Model.BadCredentialsError"/></returns>
        public Model.BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return JsonSerializer.Deserialize<Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 401 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryUnauthorized([NotNullWhen(true)] out Model.BadCredentialsError? result)
        {
            result = null;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 403.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 403.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 403 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryForbidden([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = Forbidden();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 404.
        /// </summary>
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 404.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? NotFound()
        {
            if (!IsNotFound)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 404 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryNotFound([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = NotFound();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 500.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 500.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 500 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryInternalServerError([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = InternalServerError();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            bool suppressDefaultLog = false;
            OnDeserializationError(ref suppressDefaultLog, exception, httpStatusCode);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }

        partial void OnDeserializationError(ref bool suppressDefaultLog, Exception exception, HttpStatusCode httpStatusCode);
    }

    /// <summary>
    /// Provides a parsable model for a <see cref="DeleteKeywordRules"/> response.
    /// </summary>
    public partial class DeleteKeywordRulesApiResponse : ApiResponse, IDeleteKeywordRulesApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public new ILogger<DeleteKeywordRulesApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="DeleteKeywordRules"/> API response constructor.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public DeleteKeywordRulesApiResponse(ILogger<DeleteKeywordRulesApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 200.
        /// </summary>
        /// <returns><see cref="Model.IdentifierList"/></returns>
        public Model.IdentifierList? Ok()
        {
            if (!IsOk)
                return null;

            return JsonSerializer.Deserialize<Model.IdentifierList>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 200 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryOk([NotNullWhen(true)] out Model.IdentifierList? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 400.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 400.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 400 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryBadRequest([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 401.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 401.
        /// </summary>
        /// <returns><see cref="Model.BadCredentialsError"/></returns>
        public Model.BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return JsonSerializer.Deserialize<Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 401 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryUnauthorized([NotNullWhen(true)] out Model.BadCredentialsError? result)
        {
            result = null;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 403.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 403.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 403 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryForbidden([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = Forbidden();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 404.
        /// </summary>
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 404.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? NotFound()
        {
            if (!IsNotFound)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 404 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryNotFound([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = NotFound();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 500.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 500.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 500 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryInternalServerError([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = InternalServerError();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            bool suppressDefaultLog = false;
            OnDeserializationError(ref suppressDefaultLog, exception, httpStatusCode);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }

        partial void OnDeserializationError(ref bool suppressDefaultLog, Exception exception, HttpStatusCode httpStatusCode);
    }

    /// <summary>
    /// Provides a parsable model for a <see cref="DeleteUsers"/> response.
    /// </summary>
    public partial class DeleteUsersApiResponse : ApiResponse, IDeleteUsersApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public new ILogger<DeleteUsersApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="DeleteUsers"/> API response constructor.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public DeleteUsersApiResponse(ILogger<DeleteUsersApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 200.
        /// </summary>
        /// <returns><see cref="Model.UserIdentifiersList"/></returns>
        public Model.UserIdentifiersList? Ok()
        {
            if (!IsOk)
                return null;

            // A 200 body parses to the user identifiers that were actually deleted. Users the
            // server skipped do not appear in it.
            return JsonSerializer.Deserialize<Model.UserIdentifiersList>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 200 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryOk([NotNullWhen(true)] out Model.UserIdentifiersList? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 400.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 400.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 400 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryBadRequest([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 401.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 401.
        /// </summary>
        /// <returns><see cref="Model.BadCredentialsError"/></returns>
        public Model.BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return JsonSerializer.Deserialize<Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 401 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryUnauthorized([NotNullWhen(true)] out Model.BadCredentialsError? result)
        {
            result = null;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 403.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 403.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 403 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryForbidden([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = Forbidden();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 500.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 500.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 500 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryInternalServerError([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = InternalServerError();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            bool suppressDefaultLog = false;
            OnDeserializationError(ref suppressDefaultLog, exception, httpStatusCode);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }

        partial void OnDeserializationError(ref bool suppressDefaultLog, Exception exception, HttpStatusCode httpStatusCode);
    }

    /// <summary>
    /// Provides a parsable model for a <see cref="GetIbanRuleList"/> response.
    /// </summary>
    public partial class GetIbanRuleListApiResponse : ApiResponse, IGetIbanRuleListApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public new ILogger<GetIbanRuleListApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="GetIbanRuleList"/> API response constructor.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetIbanRuleListApiResponse(ILogger<GetIbanRuleListApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 200.
        /// </summary>
        /// <returns><see cref="Model.PageableIbanRuleList"/></returns>
        public Model.PageableIbanRuleList? Ok()
        {
            if (!IsOk)
                return null;

            // Parsed as the pageable list type; page metadata comes from the body, not from the
            // page and perPage values sent.
            return JsonSerializer.Deserialize<Model.PageableIbanRuleList>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 200 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryOk([NotNullWhen(true)] out Model.PageableIbanRuleList? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 400.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 400.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 400 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryBadRequest([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 401.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 401.
        /// </summary>
        /// <returns><see cref="Model.BadCredentialsError"/></returns>
        public Model.BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return JsonSerializer.Deserialize<Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 401 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryUnauthorized([NotNullWhen(true)] out Model.BadCredentialsError? result)
        {
            result = null;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 403.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 403.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 403 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryForbidden([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = Forbidden();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 500.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 500.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 500 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryInternalServerError([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = InternalServerError();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            bool suppressDefaultLog = false;
            OnDeserializationError(ref suppressDefaultLog, exception, httpStatusCode);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }

        partial void OnDeserializationError(ref bool suppressDefaultLog, Exception exception, HttpStatusCode httpStatusCode);
    }

    /// <summary>
    /// Provides a parsable model for a <see cref="GetKeywordRuleList"/> response.
    /// </summary>
    public partial class GetKeywordRuleListApiResponse : ApiResponse, IGetKeywordRuleListApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public new ILogger<GetKeywordRuleListApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="GetKeywordRuleList"/> API response constructor.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetKeywordRuleListApiResponse(ILogger<GetKeywordRuleListApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 200.
        /// </summary>
        /// <returns><see cref="Model.PageableKeywordRuleList"/></returns>
        public Model.PageableKeywordRuleList? Ok()
        {
            if (!IsOk)
                return null;

            return JsonSerializer.Deserialize<Model.PageableKeywordRuleList>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 200 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryOk([NotNullWhen(true)] out Model.PageableKeywordRuleList? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 400.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 400.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 400 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryBadRequest([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 401.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 401.
        /// </summary>
        /// <returns><see cref="Model.BadCredentialsError"/></returns>
        public Model.BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return JsonSerializer.Deserialize<Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 401 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryUnauthorized([NotNullWhen(true)] out Model.BadCredentialsError? result)
        {
            result = null;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 403.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 403.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 403 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryForbidden([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = Forbidden();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 500.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 500.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 500 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryInternalServerError([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = InternalServerError();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            bool suppressDefaultLog = false;
            OnDeserializationError(ref suppressDefaultLog, exception, httpStatusCode);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }

        partial void OnDeserializationError(ref bool suppressDefaultLog, Exception exception, HttpStatusCode httpStatusCode);
    }

    /// <summary>
    /// Provides a parsable model for a <see cref="GetUserList"/> response.
    /// </summary>
    public partial class GetUserListApiResponse : ApiResponse, IGetUserListApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public new ILogger<GetUserListApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="GetUserList"/> API response constructor.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetUserListApiResponse(ILogger<GetUserListApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 200.
        /// </summary>
        /// <returns><see cref="Model.PageableUserInfoList"/></returns>
        public Model.PageableUserInfoList? Ok()
        {
            if (!IsOk)
                return null;

            // Parsed into the pageable user list; whether monthly stats are present depends on the
            // includeMonthlyStats value sent.
            return JsonSerializer.Deserialize<Model.PageableUserInfoList>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 200 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryOk([NotNullWhen(true)] out Model.PageableUserInfoList? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 400.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 400.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 400 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryBadRequest([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 401.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 401.
        /// </summary>
        /// <returns><see cref="Model.BadCredentialsError"/></returns>
        public Model.BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return JsonSerializer.Deserialize<Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 401 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryUnauthorized([NotNullWhen(true)] out Model.BadCredentialsError? result)
        {
            result = null;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 403.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 403.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 403 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryForbidden([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = Forbidden();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 500.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 500.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 500 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryInternalServerError([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = InternalServerError();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            bool suppressDefaultLog = false;
            OnDeserializationError(ref suppressDefaultLog, exception, httpStatusCode);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }

        partial void OnDeserializationError(ref bool suppressDefaultLog, Exception exception, HttpStatusCode httpStatusCode);
    }

    /// <summary>
    /// Provides a parsable model for a <see cref="SwitchApiVersion"/> response.
    /// </summary>
    public partial class SwitchApiVersionApiResponse : ApiResponse, ISwitchApiVersionApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public new ILogger<SwitchApiVersionApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="SwitchApiVersion"/> API response constructor.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public SwitchApiVersionApiResponse(ILogger<SwitchApiVersionApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 200.
        /// </summary>
        /// <returns><see cref="Model.ResponseMessage"/></returns>
        public Model.ResponseMessage? Ok()
        {
            if (!IsOk)
                return null;

            // A successful switch returns a message body, not the new version, so the caller must
            // read the message to confirm the switch.
            return JsonSerializer.Deserialize<Model.ResponseMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 200 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryOk([NotNullWhen(true)] out Model.ResponseMessage? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 400.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 400.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 400 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryBadRequest([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 401.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 401.
        /// </summary>
        /// <returns><see cref="Model.BadCredentialsError"/></returns>
        public Model.BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return JsonSerializer.Deserialize<Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 401 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryUnauthorized([NotNullWhen(true)] out Model.BadCredentialsError? result)
        {
            result = null;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 403.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 403.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 403 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryForbidden([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = Forbidden();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is 500.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Deserializes the response to a response 500.
        /// </summary>
        /// <returns><see cref="Model.ErrorMessage"/></returns>
        public Model.ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the deserialization of the response to a response 500 is successful.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the deserialization is successful.</returns>
        public bool TryInternalServerError([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;
            try
            {
                result = InternalServerError();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            bool suppressDefaultLog = false;
            OnDeserializationError(ref suppressDefaultLog, exception, httpStatusCode);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }

        partial void OnDeserializationError(ref bool suppressDefaultLog, Exception exception, HttpStatusCode httpStatusCode);
    }
}
