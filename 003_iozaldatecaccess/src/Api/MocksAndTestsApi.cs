using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using io.zaldatec.common.Api;
using io.zaldatec.access.Api;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Holds events that are triggered for <see cref="IMocksAndTestsApi">MocksAndTests operations</see>.
    /// </summary>
    public class MocksAndTestsApiEvents
    {
#nullable enable
        /// <summary>
        /// Triggered when CheckCategorization is executed and a response arrived.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnCheckCategorization;

        /// <summary>
        /// Runs synchronously on the caller's thread. With no subscribers the null-conditional call
        /// does nothing.
        /// </summary>
        internal void ExecuteOnCheckCategorization(MocksAndTestsApi.CheckCategorizationApiResponse apiResponse)
        {
            OnCheckCategorization?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
#nullable restore
#nullable enable
        /// <summary>
        /// Triggered when CheckCategorization fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorCheckCategorization;

        /// <summary>
        /// Runs synchronously on the caller's thread. With no subscribers the null-conditional call
        /// does nothing.
        /// </summary>
        internal void ExecuteOnErrorCheckCategorization(Exception exception)
        {
            OnErrorCheckCategorization?.Invoke(this, new ExceptionEventArgs(exception));
        }
#nullable restore
#nullable enable
        /// <summary>
        /// Triggered when MockBatchUpdate is executed and a response arrived.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnMockBatchUpdate;

        /// <summary>
        /// Runs synchronously on the caller's thread. With no subscribers the null-conditional call
        /// does nothing.
        /// </summary>
        internal void ExecuteOnMockBatchUpdate(MocksAndTestsApi.MockBatchUpdateApiResponse apiResponse)
        {
            OnMockBatchUpdate?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
#nullable restore
#nullable enable
        /// <summary>
        /// Triggered when MockBatchUpdate fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorMockBatchUpdate;

        /// <summary>
        /// Runs synchronously on the caller's thread. With no subscribers the null-conditional call
        /// does nothing.
        /// </summary>
        internal void ExecuteOnErrorMockBatchUpdate(Exception exception)
        {
            OnErrorMockBatchUpdate?.Invoke(this, new ExceptionEventArgs(exception));
        }
#nullable restore
    }
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class MocksAndTestsApi : IMocksAndTestsApi
    {
        private readonly JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory.
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }
        /// <summary>
        /// The logger (<see cref="ILogger">Microsoft Extension Library</see>).
        /// </summary>
        public ILogger<MocksAndTestsApi> Logger { get; }

        /// <summary>
        /// The default <see cref="HttpClient"/> configured to interact with the server.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// The <see cref="MocksAndTestsApiEvents">events</see>.
        /// </summary>
        public MocksAndTestsApiEvents Events { get; }

        public TokenProvider<OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MocksAndTestsApi"/> class
        /// using configuration from DI.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        /// <param name="httpClient">An instance of <see cref="HttpClient"/>.</param>
        /// <param name="jsonSerializerOptionsProvider">A configured instance of <see cref="JsonSerializerOptionsProvider"/>.</param>
        /// <param name="mocksAndTestsApiEvents"></param>
        /// <param name="oauthTokenProvider">A token provider that provides tokens for the servers associated with this instance.</param>
        public MocksAndTestsApi(
            // DI properties
            ILogger<MocksAndTestsApi> logger,
            ILoggerFactory loggerFactory,
            HttpClient httpClient,
            JsonSerializerOptionsProvider jsonSerializerOptionsProvider,
            MocksAndTestsApiEvents mocksAndTestsApiEvents,
            // Security DI
            TokenProvider<OAuthToken> oauthTokenProvider)
        {
            // The same options instance is used to serialize requests and is handed to every
            // response wrapper, so request and response JSON follow the same settings.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            Logger = LoggerFactory.CreateLogger<MocksAndTestsApi>();
            HttpClient = httpClient;
            Events = mocksAndTestsApiEvents;
            OauthTokenProvider = oauthTokenProvider;
        }


        #region CheckCategorization

        /// <summary>
        /// Validates the arguments passed to CheckCategorization
        /// </summary>
        /// <param name="checkCategorizationData"></param>
        /// <param name="xRequestId">User-defined ID of a request. If set, this ID will appear in success and error responses of this endpoint in a parameter called &#x60;X-Request-ID&#x60;. If not set, a new ID will be generated with each request. Note that the value must be exactly 8 characters long.</param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateCheckCategorization(CheckCategorizationData checkCategorizationData, Option<string> xRequestId)
        {
            // The payload is checked first, so a null payload is reported even when the request ID
            // is also bad.
            if (checkCategorizationData == null)
                throw new ArgumentNullException(nameof(checkCategorizationData));

            // An unset option is allowed and sends no header; only a set option holding null is
            // rejected.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="checkCategorizationData"></param>
        /// <param name="xRequestId">User-defined ID of a request. If set, this ID will appear in success and error responses of this endpoint in a parameter called &#x60;X-Request-ID&#x60;. If not set, a new ID will be generated with each request. Note that the value must be exactly 8 characters long.</param>
        private void AfterCheckCategorizationDefaultImplementation(ICheckCategorizationApiResponse apiResponseLocalVar, CheckCategorizationData checkCategorizationData, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", apiResponseLocalVar.DownloadedAt.Subtract(apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

#nullable enable

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="checkCategorizationData"></param>
        /// <param name="xRequestId">User-defined ID of a request. If set, this ID will appear in success and error responses of this endpoint in a parameter called &#x60;X-Request-ID&#x60;. If not set, a new ID will be generated with each request. Note that the value must be exactly 8 characters long.</param>
        private void OnErrorCheckCategorizationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, CheckCategorizationData? checkCategorizationData, Option<string> xRequestId)
        {
            // Logging only. Callers still see the exception because the caller rethrows after this
            // returns.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// This endpoint can be used to check the categorization engine with your own data.<br/><br/>(Note that you may not include own data when using this request on non-sandbox servers. The data is then retrieved from internal systems.)
        /// </summary>
        /// <exception cref="ApiException">Thrown when the server returned a non success status code.</exception>
        /// <param name="checkCategorizationData"></param>
        /// <param name="xRequestId">User-defined ID of a request. If set, this ID will appear in success and error responses of this endpoint in a parameter called &#x60;X-Request-ID&#x60;. If not set, a new ID will be generated with each request. Note that the value must be exactly 8 characters long. (optional)</param>
        /// <param name="cancellationToken">A cancellation token to abort the request.</param>
        /// <returns><see cref="ICheckCategorizationApiResponse">CheckCategorizationApiResponse wrapper</see> to nullable <see cref="CheckCategorizationData"/>></returns>
        /// <exception cref="ApiException">One of the following http status codes:
        ///     200: success response;
        ///     400: error response;
        ///     401: error response;
        ///     422: error response;
        ///     500: error response;
        /// </exception>
        public async Task<ICheckCategorizationApiResponse?> CheckCategorizationOrDefaultAsync(CheckCategorizationData checkCategorizationData, Option<string> xRequestId = default, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Every exception, cancellation included, turns into a null result. The inner call has
            // already logged it and raised the error event before it reaches here.
            try
            {
                return await CheckCategorizationAsync(checkCategorizationData, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// This endpoint can be used to check the categorization engine with your own data.<br/><br/>(Note that you may not include own data when using this request on non-sandbox servers. The data is then retrieved from internal systems.)
        /// </summary>
        /// <exception cref="ApiException">Thrown when the server returned a non success status code.</exception>
        /// <param name="checkCategorizationData"></param>
        /// <param name="xRequestId">User-defined ID of a request. If set, this ID will appear in success and error responses of this endpoint in a parameter called &#x60;X-Request-ID&#x60;. If not set, a new ID will be generated with each request. Note that the value must be exactly 8 characters long. (optional)</param>
        /// <param name="cancellationToken">A cancellation token to abort the request.</param>
        /// <returns><see cref="ICheckCategorizationApiResponse">CheckCategorizationApiResponse wrapper</see> to non-nullable <see cref="CheckCategorizationData"/></returns>
        /// <exception cref="ApiException">One of the following http status codes:
        ///     200: success response;
        ///     400: error response;
        ///     401: error response;
        ///     422: error response;
        ///     500: error response;
        /// </exception>
        public async Task<ICheckCategorizationApiResponse> CheckCategorizationAsync(CheckCategorizationData checkCategorizationData, Option<string> xRequestId = default, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Declared outside the try so the catch block can pass its path to the error handler.
            // If validation throws, the path has not been assigned yet.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateCheckCategorization(checkCategorizationData, xRequestId);

                // Disposing the request also disposes its content, so a Stream payload passed in
                // by the caller is disposed when this block ends and cannot be sent again.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {


                    // BaseAddress must be set on the injected HttpClient. If it is null, the
                    // dereference throws inside the try, so the failure is logged, raised as an
                    // error event and rethrown. Only scheme, host and port are taken from it, so
                    // any path in the base address is dropped and the fixed endpoint path is used.
                    uriBuilderLocalVar.Host = this.HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = this.HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = this.HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/tests/checkCategorization";

                    // The header is added only when the option is set. Validation has already
                    // rejected a set option holding null, so Value is non-null here.
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    // A payload that is itself a Stream goes out as-is, with no JSON
                    // serialization. Any other payload is serialized with the shared options. The
                    // content-type header set further down then replaces the text/plain default
                    // that StringContent carries.
                    httpRequestMessageLocalVar.Content = (checkCategorizationData as object) is Stream streamLocalVar
                        ? new StreamContent(streamLocalVar)
                        : new StringContent(JsonSerializer.Serialize(checkCategorizationData, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Each token fetched is kept in the list so that a 429 reply can start the
                    // rate limit on every token this request used.
                    OAuthToken tokenOAuthLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenOAuthLocalVar);
                    tokenOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    OAuthToken tokenPasswordLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenPasswordLocalVar);
                    tokenPasswordLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // POST with a JSON body; the Accept header asks for JSON in return.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // Taken just before sending, so the time logged from RequestedAt spans the
                    // send and the body read.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string before the response is disposed.
                        // All later typed accessors deserialize from this string, never from the
                        // response stream.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The wrapper keeps the request, the response, the raw body and the fixed
                        // path, and exposes typed accessors per status code.
                        CheckCategorizationApiResponse apiResponseLocalVar = new CheckCategorizationApiResponse(LoggerFactory.CreateLogger<CheckCategorizationApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/tests/checkCategorization", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterCheckCategorizationDefaultImplementation(apiResponseLocalVar, checkCategorizationData, xRequestId);

                        // Raised for every status code. Non-success replies such as 400 or 500
                        // come back as a normal response from this method; they are not thrown
                        // here. Handlers run synchronously before the method returns.
                        Events.ExecuteOnCheckCategorization(apiResponseLocalVar);

                        foreach (TokenBase apiTokenLocalVar in tokenBaseLocalVars)
                        {
                            // Only a 429 reply starts the rate limit; every other status leaves
                            // the tokens untouched.
                            if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                                apiTokenLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Covers validation, token, transport and cancellation failures alike. The error
                // is logged and raised as an event, then the bare throw rethrows it with its
                // original stack trace.
                OnErrorCheckCategorizationDefaultImplementation(e, "/api/v2/tests/checkCategorization", uriBuilderLocalVar.Path, checkCategorizationData, xRequestId);
                Events.ExecuteOnErrorCheckCategorization(e);
                throw;
            }
        }
#nullable restore
        #endregion CheckCategorization
        #region MockBatchUpdate

        /// <summary>
        /// Validates the arguments passed to MockBatchUpdate
        /// </summary>
        /// <param name="mockBatchUpdateParams"></param>
        /// <param name="xRequestId">User-defined ID of a request. If set, this ID will appear in success and error responses of this endpoint in a parameter called &#x60;X-Request-ID&#x60;. If not set, a new ID will be generated with each request. Note that the value must be exactly 8 characters long.</param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateMockBatchUpdate(MockBatchUpdateParams mockBatchUpdateParams, Option<string> xRequestId)
        {
            // The payload is checked first, so a null payload is reported even when the request ID
            // is also bad.
            if (mockBatchUpdateParams == null)
                throw new ArgumentNullException(nameof(mockBatchUpdateParams));

            // An unset option is allowed and sends no header; only a set option holding null is
            // rejected.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="mockBatchUpdateParams"></param>
        /// <param name="xRequestId">User-defined ID of a request. If set, this ID will appear in success and error responses of this endpoint in a parameter called &#x60;X-Request-ID&#x60;. If not set, a new ID will be generated with each request. Note that the value must be exactly 8 characters long.</param>
        private void AfterMockBatchUpdateDefaultImplementation(IMockBatchUpdateApiResponse apiResponseLocalVar, MockBatchUpdateParams mockBatchUpdateParams, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", apiResponseLocalVar.DownloadedAt.Subtract(apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

#nullable enable

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="mockBatchUpdateParams"></param>
        /// <param name="xRequestId">User-defined ID of a request. If set, this ID will appear in success and error responses of this endpoint in a parameter called &#x60;X-Request-ID&#x60;. If not set, a new ID will be generated with each request. Note that the value must be exactly 8 characters long.</param>
        private void OnErrorMockBatchUpdateDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, MockBatchUpdateParams? mockBatchUpdateParams, Option<string> xRequestId)
        {
            // Logging only. Callers still see the exception because the caller rethrows after this
            // returns.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// This endpoint can be used to replace the current contents of the provided Mock Bank's live data with new data.<br/><br/>It must be used in conjunction with the sandbox mock URL as Live Data URL of a Mock Bank of a Connection of type &#x60;&#x60;&#x60;allowed-if-provided&#x60;&#x60;&#x60;. This URL is close to the usual Live Data URL of Mock Banks, the main difference is that the endpoint specified in PATH, as well as any further path parts (e.g. the versioning part) will be ignored and the PATH in PATH parameter will be used instead. The new live data that is used by the Mock Bank instead of the original Mock Bank's live data is read from a JSON file specified within this request.
        /// </summary>
        /// <exception cref="ApiException">Thrown when the server returned a non success status code.</exception>
        /// <param name="mockBatchUpdateParams"></param>
        /// <param name="xRequestId">User-defined ID of a request. If set, this ID will appear in success and error responses of this endpoint in a parameter called &#x60;X-Request-ID&#x60;. If not set, a new ID will be generated with each request. Note that the value must be exactly 8 characters long. (optional)</param>
        /// <param name="cancellationToken">A cancellation token to abort the request.</param>
        /// <returns><see cref="IMockBatchUpdateApiResponse">MockBatchUpdateApiResponse wrapper</see> to no <see cref="void"/></returns>
        /// <exception cref="ApiException">One of the following http status codes:
        ///     200: success response;
        ///     400: error response;
        ///     401: error response;
        ///     403: error response;
        ///     404: error response;
        ///     422: error response;
        ///     500: error response;
        /// </exception>
        public async Task<IMockBatchUpdateApiResponse?> MockBatchUpdateOrDefaultAsync(MockBatchUpdateParams mockBatchUpdateParams, Option<string> xRequestId = default, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Every exception, cancellation included, turns into a null result. The inner call has
            // already logged it and raised the error event before it reaches here.
            try
            {
                return await MockBatchUpdateAsync(mockBatchUpdateParams, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// This endpoint can be used to replace the current contents of the provided Mock Bank's live data with new data.<br/><br/>It must be used in conjunction with the sandbox mock URL as Live Data URL of a Mock Bank of a Connection of type &#x60;&#x60;&#x60;allowed-if-provided&#x60;&#x60;&#x60;. This URL is close to the usual Live Data URL of Mock Banks, the main difference is that the endpoint specified in PATH, as well as any further path parts (e.g. the versioning part) will be ignored and the PATH in PATH parameter will be used instead. The new live data that is used by the Mock Bank instead of the original Mock Bank's live data is read from a JSON file specified within this request.
        /// </summary>
        /// <exception cref="ApiException">Thrown when the server returned a non success status code.</exception>
        /// <param name="mockBatchUpdateParams"></param>
        /// <param name="xRequestId">User-defined ID of a request. If set, this ID will appear in success and error responses of this endpoint in a parameter called &#x60;X-Request-ID&#x60;. If not set, a new ID will be generated with each request. Note that the value must be exactly 8 characters long. (optional)</param>
        /// <param name="cancellationToken">A cancellation token to abort the request.</param>
        /// <returns><see cref="IMockBatchUpdateApiResponse">MockBatchUpdateApiResponse wrapper</see> to no <see cref="void"/></returns>
        /// <exception cref="ApiException">One of the following http status codes:
        ///     200: success response;
        ///     400: error response;
        ///     401: error response;
        ///     403: error response;
        ///     404: error response;
        ///     422: error response;
        ///     500: error response;
        /// </exception>
        public async Task<IMockBatchUpdateApiResponse> MockBatchUpdateAsync(MockBatchUpdateParams mockBatchUpdateParams, Option<string> xRequestId = default, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Declared outside the try so the catch block can pass its path to the error handler.
            // If validation throws, the path has not been assigned yet.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateMockBatchUpdate(mockBatchUpdateParams, xRequestId);

                // Disposing the request also disposes its content, so a Stream payload passed in
                // by the caller is disposed when this block ends and cannot be sent again.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {


                    // BaseAddress must be set on the injected HttpClient. If it is null, the
                    // dereference throws inside the try, so the failure is logged, raised as an
                    // error event and rethrown. Only scheme, host and port are taken from it, so
                    // any path in the base address is dropped and the fixed endpoint path is used.
                    uriBuilderLocalVar.Host = this.HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = this.HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = this.HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/tests/mockBatchUpdate";

                    // The header is added only when the option is set. Validation has already
                    // rejected a set option holding null, so Value is non-null here.
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    // A payload that is itself a Stream goes out as-is, with no JSON
                    // serialization. Any other payload is serialized with the shared options. The
                    // content-type header set further down then replaces the text/plain default
                    // that StringContent carries.
                    httpRequestMessageLocalVar.Content = (mockBatchUpdateParams as object) is Stream streamLocalVar
                        ? new StreamContent(streamLocalVar)
                        : new StringContent(JsonSerializer.Serialize(mockBatchUpdateParams, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Each token fetched is kept in the list so that a 429 reply can start the
                    // rate limit on every token this request used.
                    OAuthToken tokenOAuthLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenOAuthLocalVar);
                    tokenOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    OAuthToken tokenPasswordLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenPasswordLocalVar);
                    tokenPasswordLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // POST with a JSON body; the Accept header asks for JSON in return.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // Taken just before sending, so the time logged from RequestedAt spans the
                    // send and the body read.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string before the response is disposed.
                        // All later typed accessors deserialize from this string, never from the
                        // response stream.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The wrapper keeps the request, the response, the raw body and the fixed
                        // path, and exposes typed accessors per status code.
                        MockBatchUpdateApiResponse apiResponseLocalVar = new MockBatchUpdateApiResponse(LoggerFactory.CreateLogger<MockBatchUpdateApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/tests/mockBatchUpdate", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterMockBatchUpdateDefaultImplementation(apiResponseLocalVar, mockBatchUpdateParams, xRequestId);

                        // Raised for every status code. Non-success replies such as 400 or 500
                        // come back as a normal response from this method; they are not thrown
                        // here. Handlers run synchronously before the method returns.
                        Events.ExecuteOnMockBatchUpdate(apiResponseLocalVar);

                        foreach (TokenBase apiTokenLocalVar in tokenBaseLocalVars)
                        {
                            // Only a 429 reply starts the rate limit; every other status leaves
                            // the tokens untouched.
                            if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                                apiTokenLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Covers validation, token, transport and cancellation failures alike. The error
                // is logged and raised as an event, then the bare throw rethrows it with its
                // original stack trace.
                OnErrorMockBatchUpdateDefaultImplementation(e, "/api/v2/tests/mockBatchUpdate", uriBuilderLocalVar.Path, mockBatchUpdateParams, xRequestId);
                Events.ExecuteOnErrorMockBatchUpdate(e);
                throw;
            }
        }
#nullable restore
        #endregion MockBatchUpdate
        #region ApiResponses
        #region CheckCategorization

        /// <summary>
        /// The <see cref="ApiResponse"/> model for the <see cref="HttpStatusCode.OK"/> response.
        /// </summary>
#nullable enable
        public class CheckCategorizationApiResponse : ApiResponse, ICheckCategorizationApiResponse
        {
            /// <inheritdoc />
            public ILogger<CheckCategorizationApiResponse> Logger { get; }

            /// <inheritdoc />
            public CheckCategorizationApiResponse(ILogger<CheckCategorizationApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            #region OutcomeVariables

            /// <summary>
            /// Returns true if statusCode is <see cref="HttpStatusCode.OK">OK</see>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Returns the <see cref="CategorizationCheckResults">List</see>, or null if isOk returns false.
            /// </summary>
            /// <returns><see cref="CategorizationCheckResults"/></returns>
            public CategorizationCheckResults? Ok()
            {
                if (!IsOk)
                    return null;

                // Deserializes again on every call, with no caching. A malformed body throws a
                // JsonException here, and a body of the JSON literal null yields null even though
                // the status is 200.
                return JsonSerializer.Deserialize<CategorizationCheckResults>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the <see cref="CategorizationCheckResults">List</see>. Returns true if no error occurred during deserialization.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="CategorizationCheckResults"/></returns>
            public bool TryOk([NotNullWhen(true)] out CategorizationCheckResults? result)
            {
                // False means either the status did not match or deserialization failed or
                // produced null. Only a thrown failure is logged; a status mismatch is silent.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if statusCode is <see cref="HttpStatusCode.BadRequest">BadRequest</see>
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == this.StatusCode;

            /// <summary>
            /// Returns the <see cref="ErrorMessage"/>, or null if isBadRequest returns false.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                // Deserializes again on every call. A malformed body throws here, and a JSON null
                // body yields null.
                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the <see cref="ErrorMessage"/>. Returns true if no error occurred during deserialization.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="ErrorMessage"/></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                // False covers a status mismatch as well as a failed deserialization. Only the
                // latter is logged.
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.BadRequest);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if statusCode is <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Returns the <see cref="BadCredentialsError"/>, or null if isUnauthorized returns false.
            /// </summary>
            /// <returns><see cref="BadCredentialsError"/></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                // Deserializes again on every call. A malformed body throws here, and a JSON null
                // body yields null.
                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the <see cref="BadCredentialsError"/>. Returns true if no error occurred during deserialization.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="BadCredentialsError"/></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                // False covers a status mismatch as well as a failed deserialization. Only the
                // latter is logged.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if statusCode is <see cref="HttpStatusCode.UnprocessableEntity">UnprocessableContent</see>
            /// </summary>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == this.StatusCode;

            /// <summary>
            /// Returns the <see cref="ErrorMessage"/>, or null if isUnprocessableContent returns false.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                // Both 422 and other error statuses share the ErrorMessage shape; only the status
                // check tells them apart.
                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the <see cref="ErrorMessage"/>. Returns true if no error occurred during deserialization.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="ErrorMessage"/></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out ErrorMessage? result)
            {
                // False covers a status mismatch as well as a failed deserialization. Only the
                // latter is logged.
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.UnprocessableEntity);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if statusCode is <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == this.StatusCode;

            /// <summary>
            /// Returns the <see cref="ErrorMessage"/>, or null if isInternalServerError returns false.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the <see cref="ErrorMessage"/>. Returns true if no error occurred during deserialization.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="ErrorMessage"/></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                // False covers a status mismatch as well as a failed deserialization. Only the
                // latter is logged.
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.InternalServerError);
                }
                return result != null;
            }

            /// <summary>
            /// Logs the exception with the status whose body failed to parse, and swallows it so
            /// the Try methods can return false.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

            #endregion OutcomeVariables
        }
#nullable restore
        #endregion CheckCategorization
        #region MockBatchUpdate

        /// <summary>
        /// The <see cref="ApiResponse"/> model for the <see cref="HttpStatusCode.OK"/> response.
        /// </summary>
#nullable enable
        public class MockBatchUpdateApiResponse : ApiResponse, IMockBatchUpdateApiResponse
        {
            /// <inheritdoc />
            public ILogger<MockBatchUpdateApiResponse> Logger { get; }

            /// <inheritdoc />
            public MockBatchUpdateApiResponse(ILogger<MockBatchUpdateApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            #region OutcomeVariables

            /// <summary>
            /// Returns true if statusCode is <see cref="HttpStatusCode.OK">OK</see>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Returns true if statusCode is <see cref="HttpStatusCode.BadRequest">BadRequest</see>
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == this.StatusCode;

            /// <summary>
            /// Returns the <see cref="ErrorMessage"/>, or null if isBadRequest returns false.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                // Deserializes again on every call. A malformed body throws here, and a JSON null
                // body yields null.
                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the <see cref="ErrorMessage"/>. Returns true if no error occurred during deserialization.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="ErrorMessage"/></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                // False covers a status mismatch as well as a failed deserialization. Only the
                // latter is logged.
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.BadRequest);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if statusCode is <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Returns the <see cref="BadCredentialsError"/>, or null if isUnauthorized returns false.
            /// </summary>
            /// <returns><see cref="BadCredentialsError"/></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the <see cref="BadCredentialsError"/>. Returns true if no error occurred during deserialization.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="BadCredentialsError"/></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                // False covers a status mismatch as well as a failed deserialization. Only the
                // latter is logged.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if statusCode is <see cref="HttpStatusCode.Forbidden">Forbidden</see>
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == this.StatusCode;

            /// <summary>
            /// Returns the <see cref="ErrorMessage"/>, or null if isForbidden returns false.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the <see cref="ErrorMessage"/>. Returns true if no error occurred during deserialization.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="ErrorMessage"/></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                // False covers a status mismatch as well as a failed deserialization. Only the
                // latter is logged.
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Forbidden);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if statusCode is <see cref="HttpStatusCode.NotFound">NotFound</see>
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// Returns the <see cref="ErrorMessage"/>, or null if isNotFound returns false.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the <see cref="ErrorMessage"/>. Returns true if no error occurred during deserialization.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="ErrorMessage"/></returns>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
            {
                // False covers a status mismatch as well as a failed deserialization. Only the
                // latter is logged.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if statusCode is <see cref="HttpStatusCode.UnprocessableEntity">UnprocessableContent</see>
            /// </summary>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == this.StatusCode;

            /// <summary>
            /// Returns the <see cref="ErrorMessage"/>, or null if isUnprocessableContent returns false.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                // Both 422 and other error statuses share the ErrorMessage shape; only the status
                // check tells them apart.
                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the <see cref="ErrorMessage"/>. Returns true if no error occurred during deserialization.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="ErrorMessage"/></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out ErrorMessage? result)
            {
                // False covers a status mismatch as well as a failed deserialization. Only the
                // latter is logged.
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.UnprocessableEntity);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if statusCode is <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == this.StatusCode;

            /// <summary>
            /// Returns the <see cref="ErrorMessage"/>, or null if isInternalServerError returns false.
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the <see cref="ErrorMessage"/>. Returns true if no error occurred during deserialization.
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see cref="ErrorMessage"/></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                // False covers a status mismatch as well as a failed deserialization. Only the
                // latter is logged.
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.InternalServerError);
                }
                return result != null;
            }

            /// <summary>
            /// Logs the exception with the status whose body failed to parse, and swallows it so
            /// the Try methods can return false.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

            #endregion OutcomeVariables
        }
#nullable restore
        #endregion MockBatchUpdate
        #endregion ApiResponses
    }
}
