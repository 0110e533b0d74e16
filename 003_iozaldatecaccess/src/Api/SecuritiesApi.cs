using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// The events raised by the <see cref="SecuritiesApi"/>
    /// </summary>
    public class SecuritiesApiEvents
    {
        /// <summary>
        /// Raised when GetAndSearchAllSecurities is ok
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetAndSearchAllSecurities;
        /// <summary>
        /// Raised when GetAndSearchAllSecurities has an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetAndSearchAllSecurities;

        /// <summary>
        /// Handlers run on the calling thread before the response is returned. An exception from a
        /// handler propagates to the caller of this method.
        /// </summary>
        internal void ExecuteOnGetAndSearchAllSecurities(SecuritiesApi.GetAndSearchAllSecuritiesApiResponse apiResponse)
        {
            OnGetAndSearchAllSecurities?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// This runs from the error path just before the exception is rethrown, and only when at
        /// least one handler is subscribed.
        /// </summary>
        internal void ExecuteOnErrorGetAndSearchAllSecurities(Exception exception)
        {
            OnErrorGetAndSearchAllSecurities?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Raised when GetSecurity is ok
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetSecurity;
        /// <summary>
        /// Raised when GetSecurity has an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetSecurity;

        /// <summary>
        /// This is raised for every reply that arrives, whatever its status code, before any 429
        /// rate limiting starts.
        /// </summary>
        internal void ExecuteOnGetSecurity(SecuritiesApi.GetSecurityApiResponse apiResponse)
        {
            OnGetSecurity?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// This is raised for failures from validation, token retrieval, sending, reading the body,
        /// and success handlers alike.
        /// </summary>
        internal void ExecuteOnErrorGetSecurity(Exception exception)
        {
            OnErrorGetSecurity?.Invoke(this, new ExceptionEventArgs(exception));
        }

    }

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class SecuritiesApi : ISecuritiesApi, IApi
    {
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<SecuritiesApi> Logger { get; }

        /// <summary>
        /// The <see cref="HttpClient"/>.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// The <see cref="SecuritiesApiEvents"/>.
        /// </summary>
        public SecuritiesApiEvents Events { get; }

        /// <summary>
        /// The <see cref="TokenProvider{OAuthToken}"/>.
        /// </summary>
        public TokenProvider<OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SecuritiesApi" />.
        /// </summary>
        public SecuritiesApi(ILogger<SecuritiesApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, SecuritiesApiEvents securitiesApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
        {
            // The options are captured once from the provider and handed to every response object
            // this instance creates.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // The logger is created from the factory, so the logger passed into the constructor is
            // not the one stored.
            Logger = loggerFactory.CreateLogger<SecuritiesApi>();
            HttpClient = httpClient;
            Events = securitiesApiEvents;
            OauthTokenProvider = oauthTokenProvider;
        }

        private void ValidateGetAndSearchAllSecurities(Option<List<long>> ids, Option<string> search, Option<List<long>> accountIds, Option<List<string>> order, Option<string> xRequestId)
        {
            if (ids.IsSet && ids.Value == null)
                throw new ArgumentNullException(nameof(ids));

            if (search.IsSet && search.Value == null)
                throw new ArgumentNullException(nameof(search));

            if (accountIds.IsSet && accountIds.Value == null)
                throw new ArgumentNullException(nameof(accountIds));

            if (order.IsSet && order.Value == null)
                throw new ArgumentNullException(nameof(order));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        private void AfterGetAndSearchAllSecuritiesDefaultImplementation(IGetAndSearchAllSecuritiesApiResponse apiResponseLocalVar, Option<List<long>> ids, Option<string> search, Option<List<long>> accountIds, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetAndSearchAllSecuritiesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<List<long>> ids, Option<string> search, Option<List<long>> accountIds, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Search &amp; List Securities This operation can be used to compile a list / search for securities to filter the transactions of a bank account by specific security instruments. The request parameters enable pagination and allow to refine the search criteria effectively. 
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAndSearchAllSecuritiesApiResponse</returns>
        public async Task<IGetAndSearchAllSecuritiesApiResponse?> GetAndSearchAllSecuritiesOrDefaultAsync(Option<List<long>> ids = default, Option<string> search = default, Option<List<long>> accountIds = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // This catches every exception, including cancellation and argument errors, and turns
            // it into null. Callers cannot tell a failure from a cancelled call. The logging and
            // the error event still happen inside the inner call.
            try {
                return await GetAndSearchAllSecuritiesAsync(ids, search, accountIds, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Search &amp; List Securities This operation can be used to compile a list / search for securities to filter the transactions of a bank account by specific security instruments. The request parameters enable pagination and allow to refine the search criteria effectively. 
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAndSearchAllSecuritiesApiResponse</returns>
        public async Task<IGetAndSearchAllSecuritiesApiResponse> GetAndSearchAllSecuritiesAsync(Option<List<long>> ids = default, Option<string> search = default, Option<List<long>> accountIds = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // The builder is declared outside the try block so the catch block can still report
            // its Path. If the call fails before the path is assigned, Path still holds the
            // builder's default of "/".
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try block. A null value passed in a set option
                // therefore also goes through the error log and the error event before it is
                // rethrown.
                ValidateGetAndSearchAllSecurities(ids, search, accountIds, order, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the host, port and scheme are taken from BaseAddress, so any path
                    // prefix on BaseAddress is not part of the request URI. A null BaseAddress
                    // throws here, and that exception goes through the same error path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;

                    // Options left unset are left out of the query entirely, so the server applies
                    // its own defaults. An option that is set is always sent, even when it holds a
                    // default such as 0 for page.
                    uriBuilderLocalVar.Path = "/api/v2/securities";
                    // Parsing an empty string gives a collection whose ToString() URL-encodes
                    // names and values and joins them with '&'. Assigning a key again replaces its
                    // value instead of adding a second pair.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    if (ids.IsSet)
                        parseQueryStringLocalVar["ids"] = ClientUtils.ParameterToString(ids.Value, "o");
                    
                    if (search.IsSet)
                        parseQueryStringLocalVar["search"] = ClientUtils.ParameterToString(search.Value, "o");
                    
                    if (accountIds.IsSet)
                        parseQueryStringLocalVar["accountIds"] = ClientUtils.ParameterToString(accountIds.Value, "o");
                    
                    if (page.IsSet)
                        parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value, "o");
                    
                    if (perPage.IsSet)
                        parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value, "o");
                    
                    if (order.IsSet)
                        parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value, "o");
                    
                    // If no option is set, the collection is empty and the query string stays
                    // empty, so the URI has no '?'.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // The header is added only when the option is set. Validation has already
                    // rejected a set option whose value is null.
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    // Every token attached to this request is collected here so that all of them
                    // can be put into rate limiting if the reply is 429.
                    List<TokenBase> tokenBaseLocalVars = [];

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Each token is fetched and attached to the request before the request is
                    // sent. Cancellation during the fetch surfaces as an exception through the
                    // catch block below.
                    var oauthTokenOAuthToken = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oauthTokenOAuthToken);
                    oauthTokenOAuthToken.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                    // A second token is taken from the same provider and attached in the same way.
                    // It is also recorded in the list, so a 429 reply affects both tokens.
                    var oauthTokenPersonalAccessToken = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oauthTokenPersonalAccessToken);
                    oauthTokenPersonalAccessToken.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    // The Accept header is added only when a value is selected, and the check
                    // guards against a null result.
                    string contentTypeAcceptHeaderLocalVar = ClientUtils.SelectHeaderAccept(
                        "application/json"
                    );
                    if (contentTypeAcceptHeaderLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(contentTypeAcceptHeaderLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // The timestamp is taken after the tokens are in hand. The elapsed time logged
                    // later therefore covers the send and the read of the body, not the wait for
                    // tokens.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read as a string while the response is still open. The
                        // returned object then parses from this string after the response message
                        // has been disposed.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        
                        // The path template, not the concrete URI, is passed along, so every call
                        // of this operation reports the same Path.
                        GetAndSearchAllSecuritiesApiResponse apiResponseLocalVar = new GetAndSearchAllSecuritiesApiResponse(LoggerFactory.CreateLogger<GetAndSearchAllSecuritiesApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/securities", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging and the success event run for every status code that comes back,
                        // including 4xx and 5xx. Here, "success" means only that a reply arrived.
                        AfterGetAndSearchAllSecuritiesDefaultImplementation(apiResponseLocalVar, ids, search, accountIds, page, perPage, order, xRequestId);

                        // An exception thrown by an event handler is caught by the block below. It
                        // then raises the error event as well and is rethrown to the caller.
                        Events.ExecuteOnGetAndSearchAllSecurities(apiResponseLocalVar);

                        // A 429 reply is still returned as a normal response. Rate limiting is
                        // started on the tokens only after the events have run.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error is logged and the error event is raised before the exception is
                // rethrown unchanged, so callers of the async method still see the original
                // exception.
                OnErrorGetAndSearchAllSecuritiesDefaultImplementation(e, "/api/v2/securities", uriBuilderLocalVar.Path, ids, search, accountIds, page, perPage, order, xRequestId);
                Events.ExecuteOnErrorGetAndSearchAllSecurities(e);
                throw;
            }
        }

        /// <summary>
        /// Provides a set of methods and properties that you can use to deserialize the various responses received from the server.
        /// </summary>
        public class GetAndSearchAllSecuritiesApiResponse : ApiResponse, IGetAndSearchAllSecuritiesApiResponse, IOk<PageableSecurityList>, IBadRequest<ErrorMessage>, IUnauthorized<BadCredentialsError>, IForbidden<ErrorMessage>, IInternalServerError<ErrorMessage>
{
            /// <summary>
            /// The logger.
            /// </summary>
            public ILogger<SecuritiesApi.GetAndSearchAllSecuritiesApiResponse> Logger { get; }
            /// <summary>
            /// Initializes a new instance of the <see cref="GetAndSearchAllSecuritiesApiResponse" /> class.
            /// </summary>
            public GetAndSearchAllSecuritiesApiResponse(ILogger<SecuritiesApi.GetAndSearchAllSecuritiesApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            /// <summary>
            /// Returns true if the status code is OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;
            /// <returns><see cref="PageableSecurityList"/></returns>
            public PageableSecurityList? Ok()
            {
                // Ok() returns null for any other status without reading the body. Deserialize can
                // also return null when the body is the JSON literal null.
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<PageableSecurityList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response as <see cref="PageableSecurityList"/> if the status code is OK.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out PageableSecurityList? result)
            {
                // A deserialization exception is logged and swallowed, so false means either a
                // different status or a body that could not be read as this type.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                // True only when the status matched and the body gave a non-null object.
                return result != null;
            }
            /// <summary>
            /// Returns true if the status code is BadRequest.
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response as <see cref="ErrorMessage"/> if the status code is BadRequest.
            /// </summary>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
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
                // A BadRequest reply whose body does not parse returns false here, the same as any
                // other status, but it is logged.
                return result != null;
            }
            /// <summary>
            /// Returns true if the status code is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;
            /// <returns><see cref="BadCredentialsError"/></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response as <see cref="BadCredentialsError"/> if the status code is Unauthorized.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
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
                // Unauthorized bodies are read as BadCredentialsError, not ErrorMessage, unlike
                // the other error statuses.
                return result != null;
            }
            /// <summary>
            /// Returns true if the status code is Forbidden.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response as <see cref="ErrorMessage"/> if the status code is Forbidden.
            /// </summary>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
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
            /// Returns true if the status code is InternalServerError.
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response as <see cref="ErrorMessage"/> if the status code is InternalServerError.
            /// </summary>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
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
            /// This only logs. The Try methods report the failure to their callers through a false
            /// return value.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        private void ValidateGetSecurity(Option<string> xRequestId)
        {
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        private void AfterGetSecurityDefaultImplementation(IGetSecurityApiResponse apiResponseLocalVar, long id, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetSecurityDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Details of an Individual Security An overview of all fields representing an existing security can be retrieved by this operation. 
        /// </summary>
        /// <param name="id">The unique zaldaTec &#x60;id&#x60; of the security. </param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetSecurityApiResponse</returns>
        public async Task<IGetSecurityApiResponse?> GetSecurityOrDefaultAsync(long id, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // This catches every exception, including cancellation and argument errors, and turns
            // it into null. The logging and the error event have already happened inside
            // GetSecurityAsync.
            try {
                return await GetSecurityAsync(id, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Details of an Individual Security An overview of all fields representing an existing security can be retrieved by this operation. 
        /// </summary>
        /// <param name="id">The unique zaldaTec &#x60;id&#x60; of the security. </param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetSecurityApiResponse</returns>
        public async Task<IGetSecurityApiResponse> GetSecurityAsync(long id, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try block, so a set xRequestId holding null is logged
                // and raises the error event before it is rethrown.
                ValidateGetSecurity(xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;

                    // Setting Path escapes the braces, so the template reads back as
                    // "/api/v2/securities/%7Bid%7D". That is why the replacement below searches
                    // for the escaped form and not for "{id}".
                    uriBuilderLocalVar.Path = "/api/v2/securities/{id}";
                    // For example, id 42 gives "/api/v2/securities/42". A negative id such as -5
                    // gives ".../-5", because the id is formatted with ToString() and then
                    // escaped.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", System.Uri.EscapeDataString(id.ToString()));

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    // Both tokens attached below are recorded here so that a 429 reply can start
                    // rate limiting on each of them.
                    List<TokenBase> tokenBaseLocalVars = [];

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var oauthTokenOAuthToken = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oauthTokenOAuthToken);
                    oauthTokenOAuthToken.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                    var oauthTokenPersonalAccessToken = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oauthTokenPersonalAccessToken);
                    oauthTokenPersonalAccessToken.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    string contentTypeAcceptHeaderLocalVar = ClientUtils.SelectHeaderAccept(
                        "application/json"
                    );
                    if (contentTypeAcceptHeaderLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(contentTypeAcceptHeaderLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    // The response is disposed when this block ends. The returned object relies on
                    // the body string that was read first, not on the live content.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        
                        // The template path "/api/v2/securities/{id}" is stored and not the
                        // concrete URI, so log lines do not carry the id.
                        GetSecurityApiResponse apiResponseLocalVar = new GetSecurityApiResponse(LoggerFactory.CreateLogger<GetSecurityApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/securities/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetSecurityDefaultImplementation(apiResponseLocalVar, id, xRequestId);

                        Events.ExecuteOnGetSecurity(apiResponseLocalVar);

                        // A 429 reply is returned like any other status. The tokens used for the
                        // request are then put into rate limiting.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Path here is the escaped, filled-in path if the failure came after it was set.
                // If the failure came earlier, Path is the builder's default "/".
                OnErrorGetSecurityDefaultImplementation(e, "/api/v2/securities/{id}", uriBuilderLocalVar.Path, id, xRequestId);
                Events.ExecuteOnErrorGetSecurity(e);
                throw;
            }
        }

        /// <summary>
        /// Provides a set of methods and properties that you can use to deserialize the various responses received from the server.
        /// </summary>
        public class GetSecurityApiResponse : ApiResponse, IGetSecurityApiResponse, IOk<Security>, IBadRequest<ErrorMessage>, IUnauthorized<BadCredentialsError>, IForbidden<ErrorMessage>, INotFound<ErrorMessage>, IInternalServerError<ErrorMessage>
{
            /// <summary>
            /// The logger.
            /// </summary>
            public ILogger<SecuritiesApi.GetSecurityApiResponse> Logger { get; }
            /// <summary>
            /// Initializes a new instance of the <see cref="GetSecurityApiResponse" /> class.
            /// </summary>
            public GetSecurityApiResponse(ILogger<SecuritiesApi.GetSecurityApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            /// <summary>
            /// Returns true if the status code is OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;
            /// <returns><see cref="Security"/></returns>
            public Security? Ok()
            {
                // Ok() gives null for any status other than 200, and also when the body is the
                // JSON literal null.
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<Security>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response as <see cref="Security"/> if the status code is OK.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Security? result)
            {
                // Exceptions from parsing are logged and not rethrown. A false result covers both
                // a different status and an unreadable body.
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
            /// Returns true if the status code is BadRequest.
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response as <see cref="ErrorMessage"/> if the status code is BadRequest.
            /// </summary>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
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
            /// Returns true if the status code is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;
            /// <returns><see cref="BadCredentialsError"/></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response as <see cref="BadCredentialsError"/> if the status code is Unauthorized.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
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
            /// Returns true if the status code is Forbidden.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response as <see cref="ErrorMessage"/> if the status code is Forbidden.
            /// </summary>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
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
            /// Returns true if the status code is NotFound.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? NotFound()
            {
                // NotFound is handled for the single-security reply, since an id that is not known
                // is a possible outcome, and the body is read as ErrorMessage.
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response as <see cref="ErrorMessage"/> if the status code is NotFound.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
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
                // A 404 with a body that cannot be parsed returns false and is logged as a
                // NotFound deserialization error.
                return result != null;
            }
            /// <summary>
            /// Returns true if the status code is InternalServerError.
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize the response as <see cref="ErrorMessage"/> if the status code is InternalServerError.
            /// </summary>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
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
            /// This only logs. Each Try method decides its return value from whether a result was
            /// produced.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
