using System.Text.Json;
using Microsoft.Extensions.Logging;
using System.Net;
using System.Net.Http.Headers;
using System.Diagnostics.CodeAnalysis;
using io.zaldatec.common.Client;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Api;


namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Defines the arguments passed to an event immediately after requesting data from the server, but before downloading and interpreting it.
    /// </summary>
    public class ClientConfigurationApiEvents
    {
        /// <summary>
        /// Gets fired after editClientConfiguration is requested, but before it is downloaded
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnEditClientConfiguration;

        /// <summary>
        /// The event fires once the response body has been read and wrapped, and before the caller
        /// receives it. Handlers run synchronously on the calling thread.
        /// </summary>
        internal void ExecuteOnEditClientConfiguration(ClientConfigurationApi.EditClientConfigurationApiResponse apiResponse)
        {
            OnEditClientConfiguration?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Gets fired when an error occurs while running editClientConfiguration.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorEditClientConfiguration;

        /// <summary>
        /// This is raised from the catch block of the request method, just before the exception is
        /// rethrown. A handler cannot stop the exception from propagating.
        /// </summary>
        internal void ExecuteOnErrorEditClientConfiguration(Exception exception)
        {
            OnErrorEditClientConfiguration?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Gets fired after getClientConfiguration is requested, but before it is downloaded
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnGetClientConfiguration;

        /// <summary>
        /// The event fires once the body has been read and wrapped, including for non-success and
        /// 429 status codes.
        /// </summary>
        internal void ExecuteOnGetClientConfiguration(ClientConfigurationApi.GetClientConfigurationApiResponse apiResponse)
        {
            OnGetClientConfiguration?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Gets fired when an error occurs while running getClientConfiguration.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorGetClientConfiguration;

        /// <summary>
        /// This is raised for every failure of the get call, just before the exception is rethrown.
        /// </summary>
        internal void ExecuteOnErrorGetClientConfiguration(Exception exception)
        {
            OnErrorGetClientConfiguration?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }

    /// <summary>
    /// Represents an API for System.
    /// </summary>
    public sealed class ClientConfigurationApi : IClientConfigurationApi
    {
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The <see cref="ILoggerFactory"/>
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// Logger for <see cref="ClientConfigurationApi"/>
        /// </summary>
        public ILogger<ClientConfigurationApi> Logger { get; }

        /// <summary>
        /// HttpClient to send requests
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// API ClientConfigurationApiEvents
        /// </summary>
        public ClientConfigurationApiEvents Events { get; }

        /// <summary>
        /// TokenProvider for OauthToken
        /// </summary>
        public TokenProvider<OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Constructs a new instance of <see cref="ClientConfigurationApi"/> of type <see cref="ClientConfigurationApiEvents"/>.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="loggerFactory"></param>
        /// <param name="httpClient"></param>
        /// <param name="jsonSerializerOptionsProvider"></param>
        /// <param name="clientConfigurationApiEvents"></param>
        /// <param name="oauthTokenProvider"></param>
        public ClientConfigurationApi(ILogger<ClientConfigurationApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, ClientConfigurationApiEvents clientConfigurationApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
        {
            // The same options instance is reused for serialising request bodies and is handed to
            // every response, so both directions share the naming and converter settings.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            Logger = LoggerFactory.CreateLogger<ClientConfigurationApi>();
            HttpClient = httpClient;
            Events = clientConfigurationApiEvents;
            OauthTokenProvider = oauthTokenProvider;
         }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="clientConfigurationParams"></param>
        /// <param name="xHTTPMethodOverride"></param>
        /// <param name="xRequestId"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateEditClientConfiguration(ClientConfigurationParams clientConfigurationParams, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
        {
            // The body is required. A null value is refused here, before any token is fetched or
            // any request is sent.
            if (clientConfigurationParams == null)
                throw new ArgumentNullException(nameof(clientConfigurationParams));

            // An option that is unset is allowed. An option that is set to null is rejected,
            // because its value would be written straight into a header.
            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            // The same rule applies to the request id: it may be left unset but not set to null.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="clientConfigurationParams"></param>
        /// <param name="xHTTPMethodOverride"></param>
        /// <param name="xRequestId"></param>
        private void AfterEditClientConfigurationDefaultImplementation(IEditClientConfigurationApiResponse apiResponseLocalVar, ClientConfigurationParams clientConfigurationParams, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
        {
            // The elapsed time is the interval between the download time and the request time,
            // given in seconds.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="clientConfigurationParams"></param>
        /// <param name="xHTTPMethodOverride"></param>
        /// <param name="xRequestId"></param>
        private void OnErrorEditClientConfigurationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, ClientConfigurationParams clientConfigurationParams, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
        {
            // This only logs the error. Raising the event and rethrowing are done by the caller.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Edits the existing client configurations.  
        /// </summary>
        /// <param name="clientConfigurationParams"></param>
        /// <param name="xHTTPMethodOverride">Alternative HTTP method for clients that do not support certain HTTP verbs. (optional)</param>
        /// <param name="xRequestId">Client-provided request id. When set (maximum length: 32 chars), any resource created as a result of this request (e.g. BAN connection) will have its &#x60;externalId&#x60; property set to this value. The response header from the server will contain the same id. Use this id to identify problems and to find entries into the audit and request logs. The value should be [a-zA-Z0-9\\-]*. (optional)</param>
        /// <returns></returns>
        public async Task<IEditClientConfigurationApiResponse?> EditClientConfigurationOrDefaultAsync(ClientConfigurationParams clientConfigurationParams, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Every exception is turned into null, including cancellation and argument errors.
                // A null result therefore cannot tell a bad call from a failed send. Error logging
                // and the error event still run inside the inner call before the null is returned.
                return await EditClientConfigurationAsync(clientConfigurationParams, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Edits the existing client configurations.  
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when fields otherwise annotated as non-nullable are null.</exception>
        /// <exception cref="HttpRequestException">Thrown when the requested returns a non success status code.</exception>
        /// <param name="clientConfigurationParams"></param>
        /// <param name="xHTTPMethodOverride">Alternative HTTP method for clients that do not support certain HTTP verbs. (optional)</param>
        /// <param name="xRequestId">Client-provided request id. When set (maximum length: 32 chars), any resource created as a result of this request (e.g. BAN connection) will have its &#x60;externalId&#x60; property set to this value. The response header from the server will contain the same id. Use this id to identify problems and to find entries into the audit and request logs. The value should be [a-zA-Z0-9\\-]*. (optional)</param>
        /// <returns><see cref="Task"/><see cref="IEditClientConfigurationApiResponse"/></returns>
        public async Task<IEditClientConfigurationApiResponse?> EditClientConfigurationAsync(ClientConfigurationParams clientConfigurationParams, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateEditClientConfiguration(clientConfigurationParams, xHTTPMethodOverride, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host and port are taken from the client's base address. Any
                    // path prefix on the base address is dropped, because the path is replaced by
                    // the fixed API path below.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

uriBuilderLocalVar.Path = "/api/v2/clientConfiguration";

                    // The override header is only added when the option was explicitly set.
                    // Validation has already rejected a set option with a null value.
                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value, "o"));
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));
            
                    // A Stream argument is sent as it is, without serialising it. Anything else is
                    // written as JSON with the shared serializer options, so its property names
                    // and casing follow that configuration.
                    httpRequestMessageLocalVar.Content = ((object)clientConfigurationParams is Stream stream)
                        ? new StreamContent(stream)
                        : new StringContent(JsonSerializer.Serialize(clientConfigurationParams, this._jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The provider is asked with an empty key. Each token fetched is added to the
                    // list before it is written into the request, so a 429 reply can start the
                    // rate limit on exactly the tokens that were sent.
                    OAuthToken tokenLocalVarOAuthToken = await this.OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVarOAuthToken);
                    tokenLocalVarOAuthToken.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                    OAuthToken tokenLocalVarOAuthToken2 = await this.OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVarOAuthToken2);
                    tokenLocalVarOAuthToken2.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                    // The content type is set after the content is created because it lives on the
                    // content headers. Without content there is nowhere to put it, hence the null
                    // check.
                    string selectedHeaderContentType = ClientUtils.SelectHeaderContentType(new[] { "application/json" });
                    if (selectedHeaderContentType != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(selectedHeaderContentType);

                    string selectedHeaderAccept = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (selectedHeaderAccept != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(selectedHeaderAccept));

                    // The edit is sent as PATCH. Callers whose stack cannot send that verb can
                    // pass X-HTTP-Method-Override instead.
                    httpRequestMessageLocalVar.Method = HttpMethod.Patch;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The clock starts only after every header is set and the tokens are fetched,
                    // so the logged elapsed time covers sending the request and reading the reply,
                    // not waiting on the token provider.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string before the response is disposed,
                        // because the response object keeps only this text and parses it later, on
                        // demand, through Ok, BadRequest and the other readers.
                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        EditClientConfigurationApiResponse apiResponseLocalVar = new EditClientConfigurationApiResponse(LoggerFactory.CreateLogger<EditClientConfigurationApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/api/v2/clientConfiguration", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterEditClientConfigurationDefaultImplementation(apiResponseLocalVar, clientConfigurationParams, xHTTPMethodOverride, xRequestId);

                        // Subscribers are notified before the rate-limit check and before the
                        // method returns. An exception thrown by a handler is caught below,
                        // reported as a request error and rethrown.
                        Events.ExecuteOnEditClientConfiguration(apiResponseLocalVar);

                        // A 429 reply does not throw. It is still returned to the caller, but
                        // every token used for this request is put into its rate-limit state
                        // first, so later calls through the same provider can back off.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            // The list holds each token that was written into the headers, so none
                            // that took part in the rejected request is left out of the back-off.
                            foreach (TokenBase tb in tokenBaseLocalVars)
                                tb.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // If validation failed, the path was never set, so the builder still holds its
                // default path here.
                OnErrorEditClientConfigurationDefaultImplementation(e, "/api/v2/clientConfiguration", uriBuilderLocalVar.Path, clientConfigurationParams, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorEditClientConfiguration(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="xRequestId"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateGetClientConfiguration(Option<string> xRequestId)
        {
            // An unset request id is fine; a request id explicitly set to null is rejected before
            // any header is built.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="xRequestId"></param>
        private void AfterGetClientConfigurationDefaultImplementation(IGetClientConfigurationApiResponse apiResponseLocalVar, Option<string> xRequestId)
        {
            // The elapsed time is the interval between the download time and the request time,
            // given in seconds.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="xRequestId"></param>
        private void OnErrorGetClientConfigurationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string> xRequestId)
        {
            // This only logs the error. The event and the rethrow happen in the caller.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Gets the configured URLs and secrets for redirect and webhook handling.  
        /// </summary>
        /// <param name="xRequestId">Client-provided request id. When set (maximum length: 32 chars), any resource created as a result of this request (e.g. BAN connection) will have its &#x60;externalId&#x60; property set to this value. The response header from the server will contain the same id. Use this id to identify problems and to find entries into the audit and request logs. The value should be [a-zA-Z0-9\\-]*. (optional)</param>
        /// <returns></returns>
        public async Task<IGetClientConfigurationApiResponse?> GetClientConfigurationOrDefaultAsync(Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Every exception, cancellation included, becomes null here. The inner call has
                // already logged the error and raised the error event.
                return await GetClientConfigurationAsync(xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the configured URLs and secrets for redirect and webhook handling.  
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when fields otherwise annotated as non-nullable are null.</exception>
        /// <exception cref="HttpRequestException">Thrown when the requested returns a non success status code.</exception>
        /// <param name="xRequestId">Client-provided request id. When set (maximum length: 32 chars), any resource created as a result of this request (e.g. BAN connection) will have its &#x60;externalId&#x60; property set to this value. The response header from the server will contain the same id. Use this id to identify problems and to find entries into the audit and request logs. The value should be [a-zA-Z0-9\\-]*. (optional)</param>
        /// <returns><see cref="Task"/><see cref="IGetClientConfigurationApiResponse"/></returns>
        public async Task<IGetClientConfigurationApiResponse?> GetClientConfigurationAsync(Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateGetClientConfiguration(xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // As in the edit call, any path on the base address is discarded and only
                    // scheme, host and port are kept.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

uriBuilderLocalVar.Path = "/api/v2/clientConfiguration";

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // Same token handling as in the edit call: each token is recorded before it is
                    // applied, so the 429 branch can reach it.
                    OAuthToken tokenLocalVarOAuthToken = await this.OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVarOAuthToken);
                    tokenLocalVarOAuthToken.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                    OAuthToken tokenLocalVarOAuthToken2 = await this.OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVarOAuthToken2);
                    tokenLocalVarOAuthToken2.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                    string selectedHeaderAccept = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (selectedHeaderAccept != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(selectedHeaderAccept));

                    // The read uses GET and carries no body, so no content type is set.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        GetClientConfigurationApiResponse apiResponseLocalVar = new GetClientConfigurationApiResponse(LoggerFactory.CreateLogger<GetClientConfigurationApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/api/v2/clientConfiguration", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetClientConfigurationDefaultImplementation(apiResponseLocalVar, xRequestId);

                        Events.ExecuteOnGetClientConfiguration(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tb in tokenBaseLocalVars)
                                tb.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorGetClientConfigurationDefaultImplementation(e, "/api/v2/clientConfiguration", uriBuilderLocalVar.Path, xRequestId);
                Events.ExecuteOnErrorGetClientConfiguration(e);
                throw;
            }
        }

        /// <summary>
        /// A <see cref="ApiResponse"/> for apiClientConfigurationEdit
        /// </summary>
        public class EditClientConfigurationApiResponse : ApiResponse, IEditClientConfigurationApiResponse
        {
            /// <summary>
            /// Logger for <see cref="EditClientConfigurationApiResponse"/>
            /// </summary>
            public ILogger<EditClientConfigurationApiResponse> Logger { get; }

            /// <summary>
            /// Constructs a new instance of <see cref="EditClientConfigurationApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public EditClientConfigurationApiResponse(ILogger<EditClientConfigurationApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

#nullable enable

            /// <summary>
            /// returns <code>true</code> if the response is a 200 (OK) status code, otherwise <code>false</code>
            /// </summary>
            public bool IsOk => StatusCode == System.Net.HttpStatusCode.OK;

            /// <summary>
            /// Returns the deserialized response in the 200 (OK) response content from <see cref="HttpStatusCode"/> OK, or null if no data is present.
            /// </summary>
            /// <remarks>
            /// Returns the data if <see cref="IsOk"/> is true, otherwise returns null.
            /// </remarks>
            /// <returns></returns>
            public ClientConfiguration? Ok()
            {
                // A body is only parsed when the status matches. For any other code the method
                // returns null without touching the content.
                if (!IsOk)
                    return null;

                // This can throw on a body that is not valid JSON for this type. A body of the
                // JSON literal null yields null, not an exception.
                return System.Text.Json.JsonSerializer.Deserialize<ClientConfiguration>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="Ok"/> succeeds. Success prevents unhandled exceptions when deserializing unexpected data from a server response, e.g. during server/client version mismatch.
            /// </summary>
            /// <param name="result"><see cref="Ok"/></param>
            /// <returns>true if <see cref="Ok"/> succeeds.</returns>
            public bool TryOk([NotNullWhen(true)] out ClientConfiguration? result)
            {
                result = null;
                try
                {
                    // A status mismatch and a parse failure both end with false. The parse failure
                    // is logged, while the mismatch is not.
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                // Success means non-null, so a 200 reply whose body is the JSON literal null also
                // reports false.
                return result != null;
            }

            /// <summary>
            /// If the request succeded, but the server signals issues with it, e.g. in the presence of incorrect parameters.
            /// </summary>
            /// <returns><code>true</code>, if <see cref="BadRequest"/> would return its data.</returns>
            public bool IsBadRequest { get => System.Net.HttpStatusCode.BadRequest == this.StatusCode; }

            /// <summary>
            /// If the request succeded, but the server signals issues with it, e.g. in the presence of incorrect parameters.
            /// </summary>
            /// <returns>Returns the deserialized data, or null, from the response with <see cref="HttpStatusCode"/> BadRequest.</returns>
            /// <remarks> Returns the data if <see cref="IsBadRequest"/> is true, otherwise returns null.</remarks>
            public ErrorMessage? BadRequest()
            {
                // A body is only parsed for a 400 status; any other code returns null without
                // touching the content.
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="BadRequest"/> succeeds. Success prevents unhandled exceptions when deserializing unexpected data from a server response, e.g. during server/client version mismatch.
            /// </summary>
            /// <param name="result"><see cref="BadRequest"/></param>
            /// <returns>true if <see cref="BadRequest"/> succeeds.</returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    // A wrong status and a parse error both end with false, but only the parse
                    // error is logged.
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }
                return result != null;
            }

            /// <summary>
            /// returns <code>true</code> if the response is a 401 (Unauthorized) status code, otherwise <code>false</code>
            /// </summary>
            public bool IsUnauthorized => StatusCode == System.Net.HttpStatusCode.Unauthorized;

            /// <summary>
            /// Returns the deserialized response in the 401 (Unauthorized) response content from <see cref="HttpStatusCode"/> Unauthorized, or null if no data is present.
            /// </summary>
            /// <remarks>
            /// Returns the data if <see cref="IsUnauthorized"/> is true, otherwise returns null.
            /// </remarks>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                // The body is parsed as the credentials error type only for a 401 status; any
                // other code returns null.
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="Unauthorized"/> succeeds. Success prevents unhandled exceptions when deserializing unexpected data from a server response, e.g. during server/client version mismatch.
            /// </summary>
            /// <param name="result"><see cref="Unauthorized"/></param>
            /// <returns>true if <see cref="Unauthorized"/> succeeds.</returns>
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
            /// If the request was understood by the server, but its content is unauthorized, e.g. if permissions are missing.
            /// </summary>
            /// <returns><code>true</code>, if <see cref="Forbidden"/> would return its data.</returns>
            public bool IsForbidden { get => System.Net.HttpStatusCode.Forbidden == this.StatusCode; }

            /// <summary>
            /// If the request was understood by the server, but its content is unauthorized, e.g. if permissions are missing.
            /// </summary>
            /// <returns>Returns the deserialized data, or null, from the response with <see cref="HttpStatusCode"/> Forbidden.</returns>
            /// <remarks> Returns the data if <see cref="IsForbidden"/> is true, otherwise returns null.</remarks>
            public ErrorMessage? Forbidden()
            {
                // The body is parsed only for a 403 status; any other code returns null.
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="Forbidden"/> succeeds. Success prevents unhandled exceptions when deserializing unexpected data from a server response, e.g. during server/client version mismatch.
            /// </summary>
            /// <param name="result"><see cref="Forbidden"/></param>
            /// <returns>true if <see cref="Forbidden"/> succeeds.</returns>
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
            /// If the request was understood by the server, but its processing resulted in an unforeseen error (a bug) on the server.
            /// </summary>
            /// <returns><code>true</code>, if <see cref="InternalServerError"/> would return its data.</returns>
            public bool IsInternalServerError { get => System.Net.HttpStatusCode.InternalServerError == this.StatusCode; }

            /// <summary>
            /// If the request was understood by the server, but its processing resulted in an unforeseen error (a bug) on the server.
            /// </summary>
            /// <returns>Returns the deserialized data, or null, from the response with <see cref="HttpStatusCode"/> InternalServerError.</returns>
            /// <remarks> Returns the data if <see cref="IsInternalServerError"/> is true, otherwise returns null.</remarks>
            public ErrorMessage? InternalServerError()
            {
                // The body is parsed only for a 500 status; any other code returns null.
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="InternalServerError"/> succeeds. Success prevents unhandled exceptions when deserializing unexpected data from a server response, e.g. during server/client version mismatch.
            /// </summary>
            /// <param name="result"><see cref="InternalServerError"/></param>
            /// <returns>true if <see cref="InternalServerError"/> succeeds.</returns>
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
            /// The status code is passed in so the log shows which reader failed to parse.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode) {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// A <see cref="ApiResponse"/> for apiClientConfigurationReadOne
        /// </summary>
        public class GetClientConfigurationApiResponse : ApiResponse, IGetClientConfigurationApiResponse
        {
            /// <summary>
            /// Logger for <see cref="GetClientConfigurationApiResponse"/>
            /// </summary>
            public ILogger<GetClientConfigurationApiResponse> Logger { get; }

            /// <summary>
            /// Constructs a new instance of <see cref="GetClientConfigurationApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetClientConfigurationApiResponse(ILogger<GetClientConfigurationApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

#nullable enable

            /// <summary>
            /// returns <code>true</code> if the response is a 200 (OK) status code, otherwise <code>false</code>
            /// </summary>
            public bool IsOk => StatusCode == System.Net.HttpStatusCode.OK;

            /// <summary>
            /// Returns the deserialized response in the 200 (OK) response content from <see cref="HttpStatusCode"/> OK, or null if no data is present.
            /// </summary>
            /// <remarks>
            /// Returns the data if <see cref="IsOk"/> is true, otherwise returns null.
            /// </remarks>
            /// <returns></returns>
            public ClientConfiguration? Ok()
            {
                // A body is only parsed when the status is 200; for any other code this returns
                // null without touching the content.
                if (!IsOk)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ClientConfiguration>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="Ok"/> succeeds. Success prevents unhandled exceptions when deserializing unexpected data from a server response, e.g. during server/client version mismatch.
            /// </summary>
            /// <param name="result"><see cref="Ok"/></param>
            /// <returns>true if <see cref="Ok"/> succeeds.</returns>
            public bool TryOk([NotNullWhen(true)] out ClientConfiguration? result)
            {
                result = null;
                try
                {
                    // A wrong status and a parse error both end with false. Only the parse error
                    // is logged.
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                // A 200 reply whose body is the JSON literal null also counts as failure here.
                return result != null;
            }

            /// <summary>
            /// If the request succeded, but the server signals issues with it, e.g. in the presence of incorrect parameters.
            /// </summary>
            /// <returns><code>true</code>, if <see cref="BadRequest"/> would return its data.</returns>
            public bool IsBadRequest { get => System.Net.HttpStatusCode.BadRequest == this.StatusCode; }

            /// <summary>
            /// If the request succeded, but the server signals issues with it, e.g. in the presence of incorrect parameters.
            /// </summary>
            /// <returns>Returns the deserialized data, or null, from the response with <see cref="HttpStatusCode"/> BadRequest.</returns>
            /// <remarks> Returns the data if <see cref="IsBadRequest"/> is true, otherwise returns null.</remarks>
            public ErrorMessage? BadRequest()
            {
                // The body is parsed only for a 400 status; any other code returns null.
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="BadRequest"/> succeeds. Success prevents unhandled exceptions when deserializing unexpected data from a server response, e.g. during server/client version mismatch.
            /// </summary>
            /// <param name="result"><see cref="BadRequest"/></param>
            /// <returns>true if <see cref="BadRequest"/> succeeds.</returns>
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
            /// returns <code>true</code> if the response is a 401 (Unauthorized) status code, otherwise <code>false</code>
            /// </summary>
            public bool IsUnauthorized => StatusCode == System.Net.HttpStatusCode.Unauthorized;

            /// <summary>
            /// Returns the deserialized response in the 401 (Unauthorized) response content from <see cref="HttpStatusCode"/> Unauthorized, or null if no data is present.
            /// </summary>
            /// <remarks>
            /// Returns the data if <see cref="IsUnauthorized"/> is true, otherwise returns null.
            /// </remarks>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                // The body is parsed only for a 401 status; any other code returns null.
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="Unauthorized"/> succeeds. Success prevents unhandled exceptions when deserializing unexpected data from a server response, e.g. during server/client version mismatch.
            /// </summary>
            /// <param name="result"><see cref="Unauthorized"/></param>
            /// <returns>true if <see cref="Unauthorized"/> succeeds.</returns>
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
            /// If the request was understood by the server, but its content is unauthorized, e.g. if permissions are missing.
            /// </summary>
            /// <returns><code>true</code>, if <see cref="Forbidden"/> would return its data.</returns>
            public bool IsForbidden { get => System.Net.HttpStatusCode.Forbidden == this.StatusCode; }

            /// <summary>
            /// If the request was understood by the server, but its content is unauthorized, e.g. if permissions are missing.
            /// </summary>
            /// <returns>Returns the deserialized data, or null, from the response with <see cref="HttpStatusCode"/> Forbidden.</returns>
            /// <remarks> Returns the data if <see cref="IsForbidden"/> is true, otherwise returns null.</remarks>
            public ErrorMessage? Forbidden()
            {
                // The body is parsed only for a 403 status; any other code returns null.
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="Forbidden"/> succeeds. Success prevents unhandled exceptions when deserializing unexpected data from a server response, e.g. during server/client version mismatch.
            /// </summary>
            /// <param name="result"><see cref="Forbidden"/></param>
            /// <returns>true if <see cref="Forbidden"/> succeeds.</returns>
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
            /// If the request was understood by the server, but its processing resulted in an unforeseen error (a bug) on the server.
            /// </summary>
            /// <returns><code>true</code>, if <see cref="InternalServerError"/> would return its data.</returns>
            public bool IsInternalServerError { get => System.Net.HttpStatusCode.InternalServerError == this.StatusCode; }

            /// <summary>
            /// If the request was understood by the server, but its processing resulted in an unforeseen error (a bug) on the server.
            /// </summary>
            /// <returns>Returns the deserialized data, or null, from the response with <see cref="HttpStatusCode"/> InternalServerError.</returns>
            /// <remarks> Returns the data if <see cref="IsInternalServerError"/> is true, otherwise returns null.</remarks>
            public ErrorMessage? InternalServerError()
            {
                // The body is parsed only for a 500 status; any other code returns null.
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="InternalServerError"/> succeeds. Success prevents unhandled exceptions when deserializing unexpected data from a server response, e.g. during server/client version mismatch.
            /// </summary>
            /// <param name="result"><see cref="InternalServerError"/></param>
            /// <returns>true if <see cref="InternalServerError"/> succeeds.</returns>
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
            /// The status code is passed in so the log shows which reader failed to parse.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode) {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
