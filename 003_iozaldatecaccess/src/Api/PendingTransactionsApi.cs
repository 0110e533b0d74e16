using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.Logging;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using io.zaldatec.common.Api;

#pragma warning disable CS8618
#pragma warning disable CS0472
#pragma warning disable CS8603
#nullable enable

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class PendingTransactionsApi : IPendingTransactionsApi, IApi
    {
        /// <summary>
        /// Read from the options provider once, in the constructor. The same instance is passed to
        /// every response object, so later changes to the provider's options do not reach this
        /// client.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory.
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger.
        /// </summary>
        public ILogger<PendingTransactionsApi> Logger { get; }

        /// <summary>
        /// The HttpClient.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// An event to set breakpoints on.
        /// </summary>
        public PendingTransactionsApiEvents Events { get; }

        /// <summary>
        /// Gets the tokenProvider for OAuth.
        /// </summary>
        public TokenProvider<OAuthToken> OauthTokenProvider { get; }


        /// <summary>
        /// Initializes a new instance of the <see cref="PendingTransactionsApi"/> class
        /// using Dependency Injection.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="loggerFactory"></param>
        /// <param name="httpClient">
        /// An instance of HttpClient.
        /// </param>
        /// <param name="jsonSerializerOptionsProvider">
        /// A instance of <see cref="JsonSerializerOptionsProvider"/>.
        /// </param>
        /// <param name="oauthTokenProvider">
        /// A token provider.
        /// </param>
        /// <param name="pendingTransactionsApiEvents">
        /// Events that can be subscribed to.
        /// </param>
        public PendingTransactionsApi(
            ILogger<PendingTransactionsApi> logger,
            ILoggerFactory loggerFactory,
            HttpClient httpClient,
            JsonSerializerOptionsProvider jsonSerializerOptionsProvider,
            PendingTransactionsApiEvents pendingTransactionsApiEvents,
            TokenProvider<OAuthToken> oauthTokenProvider
        )
        {
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // The injected logger parameter is not stored; the logger always comes from the
            // factory, so a logger passed in separately is ignored.
            Logger = loggerFactory.CreateLogger<PendingTransactionsApi>();
            HttpClient = httpClient;
            Events = pendingTransactionsApiEvents;

            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// An Option that is unset is allowed and leaves the query key or header out entirely. Only
        /// an Option set explicitly to null is rejected, so callers can tell "omit" apart from
        /// "send null".
        /// </summary>
        private void ValidateGetAndSearchAllPendingTransactions(Option<List<long>> ids, Option<List<long>> accountIds, Option<List<string>> order, Option<string> xRequestId)
        {
            if (ids.IsSet && ids.Value == null)
                throw new ArgumentNullException(nameof(ids));
            if (accountIds.IsSet && accountIds.Value == null)
                throw new ArgumentNullException(nameof(accountIds));
            if (order.IsSet && order.Value == null)
                throw new ArgumentNullException(nameof(order));
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// In the format string, {0,-9} left-aligns the elapsed seconds in a nine-character field,
        /// so a duration of 1.5 s prints as "1.5      ". The message has no {2}, so the
        /// placeholders are filled in argument order and the third argument, the path, lands in
        /// {3}.
        /// </summary>
        private void AfterGetAndSearchAllPendingTransactionsDefaultImplementation(IGetAndSearchAllPendingTransactionsApiResponse apiResponseLocalVar, Option<List<long>> ids, Option<List<long>> accountIds, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The path-format, path and argument values are received but not logged; only the
        /// exception goes to the log.
        /// </summary>
        private void OnErrorGetAndSearchAllPendingTransactionsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<List<long>> ids, Option<List<long>> accountIds, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Searches and Downloads Pending Transactions.  Searches or downloads the PendingTransactions accessible for the current user and matching the given search criteria.  The response may be large, depending on the date search period and the amount of available Pending Transactions.
        /// </summary>
        /// <param name="ids">The IDs of Pending Transactions to download or null to download all available Pending Transactions.  (optional)</param>
        /// <param name="accountIds">IDs of Accounts to download. If the parameter is not set, all accessible accounts will be affected. (optional)</param>
        /// <param name="page">Page Number. This parameter is intended to be used for paging if the full search result set is large. (optional, default to 1)</param>
        /// <param name="perPage">Resources Per Page. Maximum resource count returned for search result set page.  Thus, this parameter can be used to hold the response data volume per request moderate.  (optional, default to 2000)</param>
        /// <param name="order">JSON Array of fields to order by. Each field name can be preceded with &#x27;-&#x27; to sort descending. Multiple fields will be applied in chronological order. Supported sort fields are: &#x60;id&#x60;, &#x60;accountId&#x60; and &#x60;type&#x60;.  (optional, default to [&quot;id&quot;])</param>
        /// <param name="xRequestId">Optional client provided request ID. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IGetAndSearchAllPendingTransactionsApiResponse"/>&gt;</returns>
        public async Task<IGetAndSearchAllPendingTransactionsApiResponse?> GetAndSearchAllPendingTransactionsOrDefaultAsync(Option<List<long>> ids = default, Option<List<long>> accountIds = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Any exception, including cancellation and validation failures, becomes null here.
            // The error event and error log have already fired inside the inner call before this
            // method swallows it.
            try
            {
                return await GetAndSearchAllPendingTransactionsAsync(ids, accountIds, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Searches and Downloads Pending Transactions. Searches or downloads the PendingTransactions accessible for the current user and matching the given search criteria. The response may be large, depending on the date search period and the amount of available Pending Transactions.
        /// </summary>
        /// <param name="ids">The IDs of Pending Transactions to download or null to download all available Pending Transactions.  (optional)</param>
        /// <param name="accountIds">IDs of Accounts to download. If the parameter is not set, all accessible accounts will be affected. (optional)</param>
        /// <param name="page">Page Number. This parameter is intended to be used for paging if the full search result set is large. (optional, default to 1)</param>
        /// <param name="perPage">Resources Per Page. Maximum resource count returned for search result set page.  Thus, this parameter can be used to hold the response data volume per request moderate.  (optional, default to 2000)</param>
        /// <param name="order">JSON Array of fields to order by. Each field name can be preceded with &#x27;-&#x27; to sort descending. Multiple fields will be applied in chronological order. Supported sort fields are: &#x60;id&#x60;, &#x60;accountId&#x60; and &#x60;type&#x60;.  (optional, default to [&quot;id&quot;])</param>
        /// <param name="xRequestId">Optional client provided request ID. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IGetAndSearchAllPendingTransactionsApiResponse"/>&gt;</returns>
        public async Task<IGetAndSearchAllPendingTransactionsApiResponse?> GetAndSearchAllPendingTransactionsAsync(Option<List<long>> ids = default, Option<List<long>> accountIds = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Created outside the try so the catch block can log whatever path was set before the
            // failure. If the failure comes before the path is assigned, the path is empty.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateGetAndSearchAllPendingTransactions(ids, accountIds, order, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the host, port and scheme of BaseAddress are copied. Any path prefix in
                    // BaseAddress is dropped, because the absolute path below replaces it.
                    // BaseAddress must be set, or these lines throw inside the try and go through
                    // the error path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/pendingTransactions";

                    // Parsing an empty string yields a writable collection whose ToString produces
                    // a URL-encoded query. A plain NameValueCollection would not encode the values
                    // this way.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(String.Empty);
    
                    // Each list is passed to ParameterToString as a whole, so the encoding of the
                    // list into one value is decided there. Unset Options add no key, which lets
                    // the server apply its defaults (page 1, perPage 2000, order by id).
                    if (ids.IsSet)
                        parseQueryStringLocalVar["ids"] = ClientUtils.ParameterToString(ids.Value, "o");
                    if (accountIds.IsSet)
                        parseQueryStringLocalVar["accountIds"] = ClientUtils.ParameterToString(accountIds.Value, "o");
                    if (page.IsSet)
                        parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value, "o");
                    if (perPage.IsSet)
                        parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value, "o");
                    if (order.IsSet)
                        parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value, "o");
    
                    // Assigned after every key is set; changes made to the collection after this
                    // line would not reach the URI.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));  

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is fixed before the tokens are fetched, so the token providers only
                    // touch headers, never the query.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The provider is asked twice and both tokens are applied to the same request.
                    // Both go into tokenBaseLocalVars so that a 429 reply starts rate limiting on
                    // each of them.
                    OAuthToken tokenLocalVar0 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar0);
                    tokenLocalVar0.UseInHeader(httpRequestMessageLocalVar, "");
                    OAuthToken tokenLocalVar1 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar1);
                    tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, "");

                    string[] acceptLocalVars = new string[] { 
                        "application/json"
                    };

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(acceptLocalVars);
                    // SelectHeaderAccept may return null, and in that case no Accept header is
                    // sent.
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // Taken just before sending, so the elapsed time logged after the reply
                    // includes the wait for the full body.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is buffered as a string before the response is disposed.
                        // The response object keeps only this text, so deserialisation can happen
                        // later, after the using block has ended.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        GetAndSearchAllPendingTransactionsApiResponse responseLocalVar = new GetAndSearchAllPendingTransactionsApiResponse(LoggerFactory.CreateLogger<GetAndSearchAllPendingTransactionsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/pendingTransactions", requestedAtLocalVar, _jsonSerializerOptions);
                        
                        // The log line and the event fire before the 429 check, so subscribers see
                        // a rate-limited reply before the tokens are marked.
                        AfterGetAndSearchAllPendingTransactionsDefaultImplementation(responseLocalVar, ids, accountIds, page, perPage, order, xRequestId);

                        Events.ExecuteOnGetAndSearchAllPendingTransactions(responseLocalVar);
                        
                        // Any status other than 429, including 4xx and 5xx, is returned normally
                        // without throwing; callers must check the Is* properties.
                        if (responseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return responseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Any exception from validation, token retrieval, sending or reading the body ends
                // up here. It is logged, raised as an event and then rethrown unchanged.
                OnErrorGetAndSearchAllPendingTransactionsDefaultImplementation(e, "/api/v2/pendingTransactions", uriBuilderLocalVar.Path, ids, accountIds, page, perPage, order, xRequestId);
                Events.ExecuteOnErrorGetAndSearchAllPendingTransactions(e);
                throw;
            }
        }

        /// <summary>
        /// Only the optional header needs checking; id is a long and cannot be null.
        /// </summary>
        private void ValidateGetPendingTransaction(Option<string> xRequestId)
        {
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Uses the same format as the search endpoint: seconds padded to nine characters, then the
        /// status code, then the path in {3}.
        /// </summary>
        private void AfterGetPendingTransactionDefaultImplementation(IGetPendingTransactionApiResponse apiResponseLocalVar, long id, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetPendingTransactionDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Gets details of a specific Pending Transaction.
        /// </summary>
        /// <param name="id">The ID of the resource.</param>
        /// <param name="xRequestId">Optional client provided request ID. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IGetPendingTransactionApiResponse"/>&gt;</returns>
        public async Task<IGetPendingTransactionApiResponse?> GetPendingTransactionOrDefaultAsync(long id, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // The same swallow-all behaviour as the search variant: the caller gets null and
            // cannot tell a failure from anything else.
            try
            {
                return await GetPendingTransactionAsync(id, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets details of a specific Pending Transaction.
        /// </summary>
        /// <param name="id">The ID of the resource.</param>
        /// <param name="xRequestId">Optional client provided request ID. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IGetPendingTransactionApiResponse"/>&gt;</returns>
        public async Task<IGetPendingTransactionApiResponse?> GetPendingTransactionAsync(long id, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateGetPendingTransaction(xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // UriBuilder escapes the braces in the template to %7B and %7D, which is why
                    // the replacement below searches for the escaped form rather than "{id}". For
                    // example, an id of 42 gives /api/v2/pendingTransactions/42.
                    uriBuilderLocalVar.Path = "/api/v2/pendingTransactions/{id}";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));  

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // As in the search call, two tokens are taken from the provider and both are
                    // applied and collected for rate limiting.
                    OAuthToken tokenLocalVar0 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar0);
                    tokenLocalVar0.UseInHeader(httpRequestMessageLocalVar, "");
                    OAuthToken tokenLocalVar1 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar1);
                    tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, "");

                    string[] acceptLocalVars = new string[] { 
                        "application/json"
                    };

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(acceptLocalVars);
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The template path, not the concrete path, is stored on the response, so
                        // logs group all ids under a single path.
                        GetPendingTransactionApiResponse responseLocalVar = new GetPendingTransactionApiResponse(LoggerFactory.CreateLogger<GetPendingTransactionApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/pendingTransactions/{id}", requestedAtLocalVar, _jsonSerializerOptions);
                        
                        AfterGetPendingTransactionDefaultImplementation(responseLocalVar, id, xRequestId);

                        Events.ExecuteOnGetPendingTransaction(responseLocalVar);
                        
                        // A 429 starts rate limiting on each token used, which affects later calls
                        // that share the provider. The reply itself is still returned to the
                        // caller.
                        if (responseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return responseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // pathLocalVar is the concrete path with the id substituted, or an empty string if
                // the failure happened before the path was set.
                OnErrorGetPendingTransactionDefaultImplementation(e, "/api/v2/pendingTransactions/{id}", uriBuilderLocalVar.Path, id, xRequestId);
                Events.ExecuteOnErrorGetPendingTransaction(e);
                throw;
            }
        }

        /// <summary>
        /// A Response Object from an API endpoint.
        /// </summary>
        public class GetAndSearchAllPendingTransactionsApiResponse : ApiResponse, IGetAndSearchAllPendingTransactionsApiResponse, IApiResponse, IOk<PageablePendingTransactionResources>, IBadRequest<ErrorMessage>, IUnauthorized<BadCredentialsError>, IForbidden<ErrorMessage>, IInternalServerError<ErrorMessage>
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public ILogger<GetAndSearchAllPendingTransactionsApiResponse> Logger { get; }

            /// <summary>
            /// The constructor.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetAndSearchAllPendingTransactionsApiResponse(ILogger<GetAndSearchAllPendingTransactionsApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            /// <summary>
            /// Determines if Ok was returned from the endpoint.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;
            /// <summary>
            /// Returns the data if IsOk is true, null otherwise.
            /// </summary>
            /// <returns><see cref="PageablePendingTransactionResources"/></returns>
            public PageablePendingTransactionResources? Ok()
            {
                if (!IsOk)
                    return null;

                // Ok returns null when the status is not 200, but it throws on malformed JSON;
                // only the Try variant catches that. A JSON body of "null" also gives null.
                return System.Text.Json.JsonSerializer.Deserialize<PageablePendingTransactionResources>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if IsOk is true.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="bool" /></returns>
            public bool TryOk([NotNullWhen(true)] out PageablePendingTransactionResources? result)
            {
                // Set first so the out value is defined even when deserialisation throws.
                result = null;
                try 
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                // False covers three cases: a non-200 status, a body that failed to deserialise
                // (which is logged) and a literal JSON null. Callers cannot tell these apart from
                // the return value.
                return result != null;
            }

            /// <summary>
            /// Determines if BadRequest was returned from the endpoint.
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;
            /// <summary>
            /// Returns the data if IsBadRequest is true, null otherwise.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                // Deserialised only when the status matches; the same RawContent can be parsed
                // again on every call, with no caching.
                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if IsBadRequest is true.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="bool" /></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                // A non-400 status and a parse failure both return false; only a parse failure is
                // logged.
                result = null;
                try 
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }
                return result != null;
            }

            /// <summary>
            /// Determines if Unauthorized was returned from the endpoint.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;
            /// <summary>
            /// Returns the data if IsUnauthorized is true, null otherwise.
            /// </summary>
            /// <returns><see cref="BadCredentialsError"/></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if IsUnauthorized is true.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="bool" /></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try 
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// Determines if Forbidden was returned from the endpoint.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;
            /// <summary>
            /// Returns the data if IsForbidden is true, null otherwise.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if IsForbidden is true.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="bool" /></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try 
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }
                return result != null;
            }

            /// <summary>
            /// Determines if InternalServerError was returned from the endpoint.
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;
            /// <summary>
            /// Returns the data if IsInternalServerError is true, null otherwise.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if IsInternalServerError is true.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="bool" /></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try 
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
                }
                return result != null;
            }

            /// <summary>
            /// Logs and returns, so every Try method reports a failed parse as false instead of
            /// throwing.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Response Object from an API endpoint.
        /// </summary>
        public class GetPendingTransactionApiResponse : ApiResponse, IGetPendingTransactionApiResponse, IApiResponse, IOk<PendingTransaction>, IBadRequest<ErrorMessage>, IUnauthorized<BadCredentialsError>, IForbidden<ErrorMessage>, INotFound<ErrorMessage>, IInternalServerError<ErrorMessage>
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public ILogger<GetPendingTransactionApiResponse> Logger { get; }

            /// <summary>
            /// The constructor.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetPendingTransactionApiResponse(ILogger<GetPendingTransactionApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            /// <summary>
            /// Determines if Ok was returned from the endpoint.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;
            /// <summary>
            /// Returns the data if IsOk is true, null otherwise.
            /// </summary>
            /// <returns><see cref="PendingTransaction"/></returns>
            public PendingTransaction? Ok()
            {
                // Non-200 status codes give null without any parse attempt; malformed JSON throws
                // to the caller.
                if (!IsOk)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<PendingTransaction>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if IsOk is true.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="bool" /></returns>
            public bool TryOk([NotNullWhen(true)] out PendingTransaction? result)
            {
                // Initialised before the try so the out parameter is defined if Ok throws.
                result = null;
                try 
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                // False for a non-200 status, a parse failure or a JSON null body.
                return result != null;
            }

            /// <summary>
            /// Determines if BadRequest was returned from the endpoint.
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;
            /// <summary>
            /// Returns the data if IsBadRequest is true, null otherwise.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if IsBadRequest is true.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="bool" /></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try 
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }
                return result != null;
            }

            /// <summary>
            /// Determines if Unauthorized was returned from the endpoint.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;
            /// <summary>
            /// Returns the data if IsUnauthorized is true, null otherwise.
            /// </summary>
            /// <returns><see cref="BadCredentialsError"/></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if IsUnauthorized is true.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="bool" /></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try 
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// Determines if Forbidden was returned from the endpoint.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;
            /// <summary>
            /// Returns the data if IsForbidden is true, null otherwise.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if IsForbidden is true.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="bool" /></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try 
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }
                return result != null;
            }

            /// <summary>
            /// Determines if NotFound was returned from the endpoint.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;
            /// <summary>
            /// Returns the data if IsNotFound is true, null otherwise.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? NotFound()
            {
                // 404 is declared only for the single-item endpoint; the search response has no
                // NotFound accessor.
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if IsNotFound is true.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="bool" /></returns>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try 
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }
                return result != null;
            }

            /// <summary>
            /// Determines if InternalServerError was returned from the endpoint.
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;
            /// <summary>
            /// Returns the data if IsInternalServerError is true, null otherwise.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if IsInternalServerError is true.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="bool" /></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try 
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
                }
                return result != null;
            }

            /// <summary>
            /// Swallows the parse exception after logging it along with the status code it was
            /// parsing for.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

    }
}
