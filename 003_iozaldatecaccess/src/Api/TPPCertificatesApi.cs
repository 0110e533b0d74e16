#pragma warning disable CS8618 // Non-nullable field is uninitialized.
#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type.

namespace io.zaldatec.access.Api;

using System.Net;
using System.Text.Json;

using Microsoft.Extensions.Logging;

using io.zaldatec.access;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using io.zaldatec.common.Api;

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class TPPCertificatesApi : ITPPCertificatesApi, IApi
    {
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<TPPCertificatesApi> Logger { get; }

        /// <summary>
        /// The HttpClient
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Provides the TPPCertificatesApiEvents
        /// </summary>
        public TPPCertificatesApiEvents Events { get; }

        /// <summary>
        /// Provides a token for communication with the resource owner.
        /// </summary>
        public TokenProvider<OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TPPCertificatesApi"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="loggerFactory">The logger factory</param>
        /// <param name="httpClient">An instance of HttpClient.</param>
        /// <param name="jsonSerializerOptionsProvider">An instance of JsonSerializerOptionsProvider</param>
        /// <param name="tPPCertificatesApiEvents">Events.</param>
        /// <param name="oauthTokenProvider">A function that provides a token.</param>
        public TPPCertificatesApi(ILogger<TPPCertificatesApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, TPPCertificatesApiEvents tPPCertificatesApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
        {
            // The options are captured once and shared by request serialization and every response
            // object built by this client.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // Loggers for the response objects also come from this factory, one per response.
            Logger = LoggerFactory.CreateLogger<TPPCertificatesApi>();
            HttpClient = httpClient;
            Events = tPPCertificatesApiEvents;
            OauthTokenProvider = oauthTokenProvider;

        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="tppCertificateParams"></param>
        /// <param name="xRequestId"></param>
        /// <returns></returns>
        private void ValidateCreateNewCertificate(TppCertificateParams tppCertificateParams, Option<string> xRequestId)
        {
            // The body is required. A null here throws before any URL or token work starts.
            if (tppCertificateParams == null)
                throw new ArgumentNullException(nameof(tppCertificateParams));

            // An Option that is unset is allowed and simply omits the header. An Option that is
            // set but holds null is rejected, because it cannot be written as a header value.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="tppCertificateParams"></param>
        /// <param name="xRequestId"></param>
        /// <returns></returns>
        private void AfterCreateNewCertificateDefaultImplementation(ICreateNewCertificateApiResponse apiResponseLocalVar, TppCertificateParams tppCertificateParams, Option<string> xRequestId)
        {
            // The elapsed time is logged in seconds, with the status code and the response path.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="tppCertificateParams"></param>
        /// <param name="xRequestId"></param>
        /// <returns></returns>
        private void OnErrorCreateNewCertificateDefaultImplementation(Exception exception, string pathFormatLocalVar, string pathLocalVar, TppCertificateParams tppCertificateParams, Option<string> xRequestId)
        {
            // The exception is logged here; the caller rethrows it after raising the error event.
            Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Add a new certificate
        /// </summary>
        /// <param name="tppCertificateParams"></param>
        /// <param name="xRequestId">Id to be contained in Result header X-Request-Id to allow easier request - result pairing. Default is a random UUID. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateNewCertificateApiResponse&lt;TppCertificate?&gt;</returns>
        public async Task<ICreateNewCertificateApiResponse?> CreateNewCertificateOrDefaultAsync(TppCertificateParams tppCertificateParams, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Any exception is turned into null, including cancellation, validation failures and a
            // missing BaseAddress. A null result therefore cannot tell these cases apart.
            try
            {
                return await CreateNewCertificateAsync(tppCertificateParams, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Add a new certificate
        /// </summary>
        /// <param name="tppCertificateParams"></param>
        /// <param name="xRequestId">Id to be contained in Result header X-Request-Id to allow easier request - result pairing. Default is a random UUID. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse&lt;TppCertificate?&gt;</returns>
        public async Task<ICreateNewCertificateApiResponse> CreateNewCertificateAsync(TppCertificateParams tppCertificateParams, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // The builder is declared outside the try so the catch block can report the path. If
            // the failure happens before the path is set, for example during validation, the path
            // reported is the builder's empty default.
            var urlBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateCreateNewCertificate(tppCertificateParams, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // BaseAddress must be configured on the HttpClient. Only its scheme, host and
                    // port are used, so any path on the base address is dropped in favour of the
                    // fixed API path.
                    urlBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    urlBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    urlBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    urlBuilderLocalVar.Path = "/api/v2/tppCertificates";

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    // A Stream passed as the parameters is sent as is. Any other value is
                    // serialized to JSON with the shared options. StringContent starts out as
                    // text/plain, and line 172 replaces that type.
                    httpRequestMessageLocalVar.Content = ((tppCertificateParams as object) as System.IO.Stream) == null ? new StringContent(JsonSerializer.Serialize(tppCertificateParams, _jsonSerializerOptions)) : new StreamContent((tppCertificateParams as object) as System.IO.Stream);

                    // Each token attached to the request is recorded here, so that a 429 can
                    // rate-limit all of them, not just the last one.
                    List<TokenBase> tokenBaseLocalVars = new ();

                    httpRequestMessageLocalVar.RequestUri = urlBuilderLocalVar.Uri;
                    // The token is fetched before the request is sent, and the wait honours
                    // cancellation.
                    OAuthToken oAuthTokenLocalVars = (await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.Add(oAuthTokenLocalVars);
                    oAuthTokenLocalVars.UseInHeader(httpRequestMessageLocalVar, "");

                    // A second token is taken from the same provider and also added to the
                    // headers. Both go into the list, so both are rate-limited on a 429.
                    OAuthToken clientTokenLocalVars = (await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.Add(clientTokenLocalVars);
                    clientTokenLocalVars.UseInHeader(httpRequestMessageLocalVar, "");

                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    // This runs only after Content is set, because the content type lives on the
                    // content headers, not on the request headers.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    var acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // The timestamp is taken just before sending. The logged duration therefore
                    // covers the network round trip and reading the body, not building the
                    // request.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read into a string while the response is still open, because
                        // the response is disposed when this block ends. The typed accessors later
                        // parse this string, not the stream.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response object keeps the request and response messages, which are
                        // disposed once this method returns. Use RawContent and StatusCode, not
                        // the message bodies.
                        var apiResponseLocalVar = new CreateNewCertificateApiResponse(LoggerFactory.CreateLogger<CreateNewCertificateApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/tppCertificates", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before the event handlers, so a handler that throws still
                        // leaves the timing line in the log.
                        AfterCreateNewCertificateDefaultImplementation(apiResponseLocalVar, tppCertificateParams, xRequestId);

                        // An exception from a handler here falls into the catch below. The tokens
                        // are then not rate-limited, even on a 429.
                        Events.ExecuteOnCreateNewCertificate(apiResponseLocalVar);
                        // A 429 is not turned into an exception. The response is still returned,
                        // and every token used for this request is put into rate limiting. This
                        // happens after the events have fired, so handlers see the response before
                        // the tokens are throttled.
                        if(apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The failure is logged and the error event raised before the rethrow. A bare
                // throw keeps the original stack trace. Callers of the OrDefault variant never see
                // the exception.
                OnErrorCreateNewCertificateDefaultImplementation(e, "/api/v2/tppCertificates", urlBuilderLocalVar.Path, tppCertificateParams, xRequestId);
                Events.ExecuteOnErrorCreateNewCertificate(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="xHTTPMethodOverride"></param>
        /// <param name="xRequestId"></param>
        /// <returns></returns>
        private void ValidateDeleteCertificate(Option<string> xHTTPMethodOverride, Option<string> xRequestId)
        {
            // A set-but-null override cannot be written as a header value, so it is rejected up
            // front. An unset override sends no header.
            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="id"></param>
        /// <param name="xHTTPMethodOverride"></param>
        /// <param name="xRequestId"></param>
        /// <returns></returns>
        private void AfterDeleteCertificateDefaultImplementation(IDeleteCertificateApiResponse apiResponseLocalVar, long id, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="id"></param>
        /// <param name="xHTTPMethodOverride"></param>
        /// <param name="xRequestId"></param>
        /// <returns></returns>
        private void OnErrorDeleteCertificateDefaultImplementation(Exception exception, string pathFormatLocalVar, string pathLocalVar, long id, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
        {
            Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Delete a certificate
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xHTTPMethodOverride">An Override to use GET or POST instead of PATCH and DELETE methods whose support is limited in some libraries. (optional)</param>
        /// <param name="xRequestId">Id to be contained in Result header X-Request-Id to allow easier request - result pairing. Default is a random UUID. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteCertificateApiResponse</returns>
        public async Task<IDeleteCertificateApiResponse?> DeleteCertificateOrDefaultAsync(long id, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Every exception becomes null here, cancellation included. Logging and the error
            // event have already happened inside DeleteCertificateAsync.
            try
            {
                return await DeleteCertificateAsync(id, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Delete a certificate
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xHTTPMethodOverride">An Override to use GET or POST instead of PATCH and DELETE methods whose support is limited in some libraries. (optional)</param>
        /// <param name="xRequestId">Id to be contained in Result header X-Request-Id to allow easier request - result pairing. Default is a random UUID. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<IDeleteCertificateApiResponse> DeleteCertificateAsync(long id, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            var urlBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateDeleteCertificate(xHTTPMethodOverride, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the scheme, host and port of BaseAddress are copied. A base path is not
                    // kept.
                    urlBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    urlBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    urlBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    urlBuilderLocalVar.Path = "/api/v2/tppCertificates/{id}";
                    // UriBuilder.Path escapes the braces of the template to %7B and %7D, so the
                    // placeholder is matched in its escaped form. For id 42 the path becomes
                    // /api/v2/tppCertificates/42.
                    urlBuilderLocalVar.Path = urlBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    // The header is sent only when the caller sets it. The HTTP method below stays
                    // DELETE either way.
                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value, "o"));

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    List<TokenBase> tokenBaseLocalVars = new ();

                    httpRequestMessageLocalVar.RequestUri = urlBuilderLocalVar.Uri;
                    OAuthToken oAuthTokenLocalVars = (await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.Add(oAuthTokenLocalVars);
                    oAuthTokenLocalVars.UseInHeader(httpRequestMessageLocalVar, "");

                    OAuthToken clientTokenLocalVars = (await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.Add(clientTokenLocalVars);
                    clientTokenLocalVars.UseInHeader(httpRequestMessageLocalVar, "");

                    var acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // The request method is fixed to DELETE regardless of the override header.
                    httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new DeleteCertificateApiResponse(LoggerFactory.CreateLogger<DeleteCertificateApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/tppCertificates/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterDeleteCertificateDefaultImplementation(apiResponseLocalVar, id, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnDeleteCertificate(apiResponseLocalVar);
                        // As with the other calls, a 429 still returns the response normally. The
                        // only extra step is to put both tokens used on this request into rate
                        // limiting.
                        if(apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Errors are logged and published through Events, then rethrown unchanged.
                OnErrorDeleteCertificateDefaultImplementation(e, "/api/v2/tppCertificates/{id}", urlBuilderLocalVar.Path, id, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorDeleteCertificate(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="order"></param>
        /// <param name="xRequestId"></param>
        /// <returns></returns>
        private void ValidateGetAllCertificates(Option<List<string>> order, Option<string> xRequestId)
        {
            // An order that is set but null is rejected. An unset order adds no query parameter.
            if (order.IsSet && order.Value == null)
                throw new ArgumentNullException(nameof(order));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"></param>
        /// <param name="xRequestId"></param>
        /// <returns></returns>
        private void AfterGetAllCertificatesDefaultImplementation(IGetAllCertificatesApiResponse apiResponseLocalVar, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"></param>
        /// <param name="xRequestId"></param>
        /// <returns></returns>
        private void OnErrorGetAllCertificatesDefaultImplementation(Exception exception, string pathFormatLocalVar, string pathLocalVar, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
        {
            Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get all certificates
        /// </summary>
        /// <param name="page">Requested page number. (optional, default to 1)</param>
        /// <param name="perPage">Requested size of one page. (optional, default to 10)</param>
        /// <param name="order">List of attributes to sort page by. (optional, default to new List&lt;string&gt;())</param>
        /// <param name="xRequestId">Id to be contained in Result header X-Request-Id to allow easier request - result pairing. Default is a random UUID. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAllCertificatesApiResponse&lt;PageableTppCertificateList?&gt;</returns>
        public async Task<IGetAllCertificatesApiResponse?> GetAllCertificatesOrDefaultAsync(Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Any failure returns null instead of throwing. The inner call has already logged it
            // and raised the error event.
            try
            {
                return await GetAllCertificatesAsync(page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get all certificates
        /// </summary>
        /// <param name="page">Requested page number. (optional, default to 1)</param>
        /// <param name="perPage">Requested size of one page. (optional, default to 10)</param>
        /// <param name="order">List of attributes to sort page by. (optional, default to new List&lt;string&gt;())</param>
        /// <param name="xRequestId">Id to be contained in Result header X-Request-Id to allow easier request - result pairing. Default is a random UUID. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse&lt;PageableTppCertificateList?&gt;</returns>
        public async Task<IGetAllCertificatesApiResponse> GetAllCertificatesAsync(Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            var urlBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetAllCertificates(order, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the scheme, host and port of BaseAddress are used. The path below is
                    // absolute.
                    urlBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    urlBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    urlBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    urlBuilderLocalVar.Path = "/api/v2/tppCertificates";

                    // Passing string.Empty gives an empty collection whose ToString URL-encodes
                    // the values. For example, page 2 and perPage 10 give "page=2&perPage=10".
                    var parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);

                    if (page.IsSet)
                        parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value, "o");

                    if (perPage.IsSet)
                        parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value, "o");

                    // The whole list is turned into one string by ClientUtils and sent under a
                    // single "order" key, not as repeated keys.
                    if (order.IsSet)
                        parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value, "o");

                    // Setting Query after all the parameters are added matters, because later
                    // additions to the collection would not reach the URI. With nothing set, the
                    // query stays empty.
                    urlBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    List<TokenBase> tokenBaseLocalVars = new ();

                    httpRequestMessageLocalVar.RequestUri = urlBuilderLocalVar.Uri;
                    OAuthToken oAuthTokenLocalVars = (await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.Add(oAuthTokenLocalVars);
                    oAuthTokenLocalVars.UseInHeader(httpRequestMessageLocalVar, "");

                    OAuthToken clientTokenLocalVars = (await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.Add(clientTokenLocalVars);
                    clientTokenLocalVars.UseInHeader(httpRequestMessageLocalVar, "");

                    var acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new GetAllCertificatesApiResponse(LoggerFactory.CreateLogger<GetAllCertificatesApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/tppCertificates", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetAllCertificatesDefaultImplementation(apiResponseLocalVar, page, perPage, order, xRequestId);

                        Events.ExecuteOnGetAllCertificates(apiResponseLocalVar);
                        // A 429 rate-limits every token that was attached to this request, and the
                        // response is still returned to the caller.
                        if(apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The path passed here already has its query removed, because UriBuilder keeps the
                // query separately.
                OnErrorGetAllCertificatesDefaultImplementation(e, "/api/v2/tppCertificates", urlBuilderLocalVar.Path, page, perPage, order, xRequestId);
                Events.ExecuteOnErrorGetAllCertificates(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="xRequestId"></param>
        /// <returns></returns>
        private void ValidateGetCertificate(Option<string> xRequestId)
        {
            // Only a set-but-null request id is rejected. An unset id leaves the header out.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="id"></param>
        /// <param name="xRequestId"></param>
        /// <returns></returns>
        private void AfterGetCertificateDefaultImplementation(IGetCertificateApiResponse apiResponseLocalVar, long id, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="id"></param>
        /// <param name="xRequestId"></param>
        /// <returns></returns>
        private void OnErrorGetCertificateDefaultImplementation(Exception exception, string pathFormatLocalVar, string pathLocalVar, long id, Option<string> xRequestId)
        {
            Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get certificate &lt;a href&#x3D;&quot;#description-of-certificate-states&quot;&gt;State&lt;/a&gt; is available
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xRequestId">Id to be contained in Result header X-Request-Id to allow easier request - result pairing. Default is a random UUID. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetCertificateApiResponse&lt;TppCertificate?&gt;</returns>
        public async Task<IGetCertificateApiResponse?> GetCertificateOrDefaultAsync(long id, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Any failure, cancellation included, returns null instead of throwing.
            try
            {
                return await GetCertificateAsync(id, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get certificate &lt;a href&#x3D;&quot;#description-of-certificate-states&quot;&gt;State&lt;/a&gt; is available
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xRequestId">Id to be contained in Result header X-Request-Id to allow easier request - result pairing. Default is a random UUID. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse&lt;TppCertificate?&gt;</returns>
        public async Task<IGetCertificateApiResponse> GetCertificateAsync(long id, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            var urlBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetCertificate(xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the scheme, host and port of BaseAddress are used, so BaseAddress must
                    // be set.
                    urlBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    urlBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    urlBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    urlBuilderLocalVar.Path = "/api/v2/tppCertificates/{id}";
                    // UriBuilder.Path has already escaped the braces, so "%7Bid%7D" is the form to
                    // replace. A negative id such as -5 gives /api/v2/tppCertificates/-5.
                    urlBuilderLocalVar.Path = urlBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    List<TokenBase> tokenBaseLocalVars = new ();

                    httpRequestMessageLocalVar.RequestUri = urlBuilderLocalVar.Uri;
                    OAuthToken oAuthTokenLocalVars = (await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.Add(oAuthTokenLocalVars);
                    oAuthTokenLocalVars.UseInHeader(httpRequestMessageLocalVar, "");

                    OAuthToken clientTokenLocalVars = (await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.Add(clientTokenLocalVars);
                    clientTokenLocalVars.UseInHeader(httpRequestMessageLocalVar, "");

                    var acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new GetCertificateApiResponse(LoggerFactory.CreateLogger<GetCertificateApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/tppCertificates/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetCertificateDefaultImplementation(apiResponseLocalVar, id, xRequestId);

                        Events.ExecuteOnGetCertificate(apiResponseLocalVar);
                        // A 429 rate-limits the tokens collected above. Nothing is thrown, so
                        // callers must check StatusCode themselves.
                        if(apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error is logged and the event fired, then the exception is rethrown to the
                // caller.
                OnErrorGetCertificateDefaultImplementation(e, "/api/v2/tppCertificates/{id}", urlBuilderLocalVar.Path, id, xRequestId);
                Events.ExecuteOnErrorGetCertificate(e);
                throw;
            }
        }

        /// <summary>
        /// The response of the CreateNewCertificate request
        /// </summary>
        public class CreateNewCertificateApiResponse : ApiResponse, ICreateNewCertificateApiResponse, IApiResponse, IOk<TppCertificate>, IBadRequest<ErrorMessage>, IUnauthorized<BadCredentialsError>, IForbidden<ErrorMessage>, IUnprocessableContent<ErrorMessage>, IInternalServerError<ErrorMessage>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<CreateNewCertificateApiResponse> Logger { get; }

            /// <summary>
            /// The constructor
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CreateNewCertificateApiResponse(ILogger<CreateNewCertificateApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }

            /// <summary>
            /// Returns true if the status code equals Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 200
            /// </summary>
            /// <returns></returns>
            public TppCertificate? Ok()
            {
                // A status other than 200 gives null without reading the body. A 200 whose body
                // fails to parse throws from here.
                if (!this.IsOk)
                    return null;

                // The "!" only silences the compiler. A JSON body of literal null still returns
                // null.
                return JsonSerializer.Deserialize<TppCertificate>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (200) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TppCertificate? result)
            {
                // result starts as null, so a throw leaves it null and the method returns false.
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // This returns false when the status is not 200, when parsing failed, or when the
                // body was JSON null. Parse failures are logged, not rethrown.
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals BadRequest
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 400
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!this.IsBadRequest)
                    return null;

                // Parse errors propagate from here. Use TryBadRequest to have them logged instead.
                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (400) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }
                // This returns false for a different status, a parse failure or a JSON null body.
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 401
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!this.IsUnauthorized)
                    return null;

                // The 401 body is read as BadCredentialsError, not ErrorMessage like the other
                // error statuses.
                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (401) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals Forbidden
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 403
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!this.IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (403) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals UnprocessableEntity
            /// </summary>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 422
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? UnprocessableContent()
            {
                if (!this.IsUnprocessableContent)
                    return null;

                // This accessor is keyed to status 422.
                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (422) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.UnprocessableEntity);
                }
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals InternalServerError
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 500
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!this.IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (500) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }
                return result != null;
            }
            
            /// <summary>
            /// Processes the server response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Only the exception and the expected status are logged. The raw body is not
                // included.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The response of the DeleteCertificate request
        /// </summary>
        public class DeleteCertificateApiResponse : ApiResponse, IDeleteCertificateApiResponse, IApiResponse, IBadRequest<ErrorMessage>, IUnauthorized<BadCredentialsError>, IForbidden<ErrorMessage>, INotFound<ErrorMessage>, IInternalServerError<ErrorMessage>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<DeleteCertificateApiResponse> Logger { get; }

            /// <summary>
            /// The constructor
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DeleteCertificateApiResponse(ILogger<DeleteCertificateApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }

            /// <summary>
            /// Returns true if the status code equals Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;
            
            /// <summary>
            /// Returns true if the status code equals BadRequest
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 400
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!this.IsBadRequest)
                    return null;

                // The body is parsed only when the status is 400. A parse failure throws to the
                // caller.
                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (400) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 401
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!this.IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (401) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals Forbidden
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 403
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!this.IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (403) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals NotFound
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 404
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? NotFound()
            {
                if (!this.IsNotFound)
                    return null;

                // A 404 body is parsed as ErrorMessage. Other statuses give null.
                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (404) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }
                // This returns false for a non-404 status, a parse failure or a JSON null body.
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals InternalServerError
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 500
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!this.IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (500) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }
                return result != null;
            }
            
            /// <summary>
            /// Processes the server response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The response of the GetAllCertificates request
        /// </summary>
        public class GetAllCertificatesApiResponse : ApiResponse, IGetAllCertificatesApiResponse, IApiResponse, IOk<PageableTppCertificateList>, IBadRequest<ErrorMessage>, IUnauthorized<BadCredentialsError>, IForbidden<ErrorMessage>, IInternalServerError<ErrorMessage>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<GetAllCertificatesApiResponse> Logger { get; }

            /// <summary>
            /// The constructor
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetAllCertificatesApiResponse(ILogger<GetAllCertificatesApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }

            /// <summary>
            /// Returns true if the status code equals Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 200
            /// </summary>
            /// <returns></returns>
            public PageableTppCertificateList? Ok()
            {
                if (!this.IsOk)
                    return null;

                // The page object is parsed only on 200. Invalid JSON throws from here.
                return JsonSerializer.Deserialize<PageableTppCertificateList>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (200) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out PageableTppCertificateList? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // This is false unless the status is 200 and the body parsed to a non-null page.
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals BadRequest
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 400
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!this.IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (400) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 401
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!this.IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (401) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals Forbidden
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 403
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!this.IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (403) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals InternalServerError
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 500
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!this.IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (500) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }
                return result != null;
            }
            
            /// <summary>
            /// Processes the server response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The response of the GetCertificate request
        /// </summary>
        public class GetCertificateApiResponse : ApiResponse, IGetCertificateApiResponse, IApiResponse, IOk<TppCertificate>, IBadRequest<ErrorMessage>, IUnauthorized<BadCredentialsError>, IForbidden<ErrorMessage>, INotFound<ErrorMessage>, IInternalServerError<ErrorMessage>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<GetCertificateApiResponse> Logger { get; }

            /// <summary>
            /// The constructor
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetCertificateApiResponse(ILogger<GetCertificateApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }

            /// <summary>
            /// Returns true if the status code equals Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 200
            /// </summary>
            /// <returns></returns>
            public TppCertificate? Ok()
            {
                if (!this.IsOk)
                    return null;

                // This is parsed only on 200. A JSON null body yields null despite the "!".
                return JsonSerializer.Deserialize<TppCertificate>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (200) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TppCertificate? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // A false result may mean a different status, a logged parse failure, or a null
                // body.
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals BadRequest
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 400
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!this.IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (400) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 401
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!this.IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (401) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals Forbidden
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 403
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!this.IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (403) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals NotFound
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 404
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? NotFound()
            {
                if (!this.IsNotFound)
                    return null;

                // This is parsed only on 404.
                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (404) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }
                return result != null;
            }
            
            /// <summary>
            /// Returns true if the status code equals InternalServerError
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == this.StatusCode;

            /// <summary>
            /// Deserializes the response if the status code is 500
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!this.IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the status code (500) and returns true if successful
            /// </summary>
            /// <param name="result"></param>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }
                return result != null;
            }
            
            /// <summary>
            /// Processes the server response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // This logs the parse failure with the status that was expected, and the Try
                // method then returns false.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

    }
