using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
//using io.zaldatec.common.Attributes;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Defines the event arguments
    /// </summary>
    public class AuthorizationApiEvents
    {
        /// <summary>
        /// Event to hook into when OnGetToken has been called
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnGetToken;

        /// <summary>
        /// Event to hook into when OnErrorGetToken has been called
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorGetToken;

        /// <summary>
        /// Executes the OnError event handler
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnGetToken(AuthorizationApi.GetTokenApiResponse apiResponse)
        {
            // Handlers run on the calling thread before the result is returned. An exception from
            // a handler reaches the caller's catch block.
            OnGetToken?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executes the OnErrorGetToken event handler.
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorGetToken(Exception exception)
        {
            // This runs before the exception is rethrown, so handlers see every failure, including
            // validation errors.
            OnErrorGetToken?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Event to hook into when OnRevokeToken has been called
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnRevokeToken;

        /// <summary>
        /// Event to hook into when OnErrorRevokeToken has been called
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorRevokeToken;

        /// <summary>
        /// Executes the OnError event handler
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnRevokeToken(AuthorizationApi.RevokeTokenApiResponse apiResponse)
        {
            // This is raised for every received response, whatever its status.
            OnRevokeToken?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executes the OnErrorRevokeToken event handler.
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorRevokeToken(Exception exception)
        {
            // This is raised before the rethrow, for every failure in RevokeTokenAsync.
            OnErrorRevokeToken?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class AuthorizationApi : IAuthorizationApi
    {
        /// <summary>
        /// This is shared with every response object, which deserializes its bodies using these
        /// options.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory.
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger.
        /// </summary>
        public ILogger<AuthorizationApi> Logger { get; }

        /// <summary>
        /// The <see cref="HttpClient"/>.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// An event to track the state of the API.
        /// </summary>
        public AuthorizationApiEvents Events { get; }

        /// <summary>
        /// The oauth token provider.
        /// </summary>
        public TokenProvider<OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthorizationApi"/> class.
        /// </summary>
        /// <param name="httpClient">An instance of HttpClient.</param>
        /// <param name="jsonSerializerOptionsProvider">Provides the JsonSerializerOptions.</param>
        /// <param name="authorizationApiEvents">Events.</param>
        /// <param name="oauthTokenProvider">An instance of the TokenProvider&lt;OAuthToken&gt;.</param>
        public AuthorizationApi(ILogger<AuthorizationApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, AuthorizationApiEvents authorizationApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
        {
            // The options are read once at construction and shared by every response object this
            // instance creates.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // Logger is created from the factory here, so it always comes from LoggerFactory, and
            // the logger parameter is not stored.
            Logger = LoggerFactory.CreateLogger<AuthorizationApi>();
            HttpClient = httpClient;
            Events = authorizationApiEvents;
            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateGetToken(string grantType, string clientId, string clientSecret, Option<string> xRequestId, Option<string> refreshToken, Option<string> username, Option<string> password)
        {
            // The three required values must be non-null, and empty strings pass. Optional values
            // may be unset, but if one is set it must not be null. An unset option leaves its form
            // field out entirely.
            if (grantType == null)
                throw new ArgumentNullException(nameof(grantType));

            if (clientId == null)
                throw new ArgumentNullException(nameof(clientId));

            if (clientSecret == null)
                throw new ArgumentNullException(nameof(clientSecret));

            // An Option that is set with a null value is refused, because it would send an empty
            // header or field instead of leaving it out.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));

            if (refreshToken.IsSet && refreshToken.Value == null)
                throw new ArgumentNullException(nameof(refreshToken));

            if (username.IsSet && username.Value == null)
                throw new ArgumentNullException(nameof(username));

            if (password.IsSet && password.Value == null)
                throw new ArgumentNullException(nameof(password));
        }

        private void AfterGetTokenDefaultImplementation(IGetTokenApiResponse apiResponseLocalVar, string grantType, string clientId, string clientSecret, Option<string> xRequestId, Option<string> refreshToken, Option<string> username, Option<string> password)
        {
            Logger.LogInformation(
                "{0,-9} | {1} | {3}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode,
                apiResponseLocalVar.Path
            );
        }

        private void OnErrorGetTokenDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string grantType, string clientId, string clientSecret, Option<string> xRequestId, Option<string> refreshToken, Option<string> username, Option<string> password)
        {
            // The exception object carries the details, and no request parameters are logged, so
            // the credentials stay out of this message.
            Logger.LogError(
                exceptionLocalVar,
                "An error occurred while sending the request to the server."
            );
        }

        /// <summary>
        /// Returns Access Token
        /// </summary>
        /// <remarks>
        /// Returns Access Token
        /// </remarks>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="grantType">The OAuth grant type that determines the type of the requested access token and the parameters for the request (see [OAuth 2.0 RFC](https://tools.ietf.org/html/rfc6749#section-1.3))</param>
        /// <param name="xRequestId">Client-provided correlation identifier. If omitted, the server will generate and return a new unique id in the response X-Request-Id header. (optional)</param>
        /// <param name="refreshToken">The refresh token issued to the client (optional)</param>
        /// <param name="username">The resource owner&#39;s username (optional)</param>
        /// <param name="password">The resource owner&#39;s password (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetTokenApiResponse</returns>
        public async Task<IGetTokenApiResponse?> GetTokenOrDefaultAsync(string grantType, string clientId, string clientSecret, Option<string> xRequestId = default, Option<string> refreshToken = default, Option<string> username = default, Option<string> password = default, CancellationToken cancellationToken = default)
        {
            // The OrDefault variant turns every exception into null, including validation errors
            // and cancellation. The error log and the OnErrorGetToken event still fire inside
            // GetTokenAsync before null is returned.
            try
            {
                return await GetTokenAsync(grantType, clientId, clientSecret, xRequestId, refreshToken, username, password, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns Access Token
        /// </summary>
        /// <remarks>
        /// Returns Access Token
        /// </remarks>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="grantType">The OAuth grant type that determines the type of the requested access token and the parameters for the request (see [OAuth 2.0 RFC](https://tools.ietf.org/html/rfc6749#section-1.3))</param>
        /// <param name="xRequestId">Client-provided correlation identifier. If omitted, the server will generate and return a new unique id in the response X-Request-Id header. (optional)</param>
        /// <param name="refreshToken">The refresh token issued to the client (optional)</param>
        /// <param name="username">The resource owner&#39;s username (optional)</param>
        /// <param name="password">The resource owner&#39;s password (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetTokenApiResponse</returns>
        public async Task<IGetTokenApiResponse> GetTokenAsync(string grantType, string clientId, string clientSecret, Option<string> xRequestId = default, Option<string> refreshToken = default, Option<string> username = default, Option<string> password = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try, so argument errors are also logged, raised as
                // events and rethrown.
                ValidateGetToken(grantType, clientId, clientSecret, xRequestId, refreshToken, username, password);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // BaseAddress must be set on the injected HttpClient. If it is null, this
                    // throws NullReferenceException, and that goes through the error path below.
                    // Only the scheme, host and port are taken from it, so any base path on
                    // BaseAddress is replaced by the fixed endpoint path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // This endpoint takes the client credentials in the form body. No provider
                    // token is attached to it.
                    uriBuilderLocalVar.Path = "/api/v2/oauth/token";

                    // X-Request-Id is sent only when the caller supplies it. Otherwise the server
                    // creates one, as the parameter docs state.
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));
                    List<KeyValuePair<string, string>> formParams = new List<KeyValuePair<string, string>>();
                    formParams.Add(new KeyValuePair<string, string>("grant_type", ClientUtils.ParameterToString(grantType, "o")));
                    formParams.Add(new KeyValuePair<string, string>("client_id", ClientUtils.ParameterToString(clientId, "o")));
                    formParams.Add(new KeyValuePair<string, string>("client_secret", ClientUtils.ParameterToString(clientSecret, "o")));
                    // The refresh_token, username and password fields are added only when set.
                    // Which of them are required depends on grantType, and that is not checked
                    // here.
                    if (refreshToken.IsSet)
                    {
                        formParams.Add(new KeyValuePair<string, string>("refresh_token", ClientUtils.ParameterToString(refreshToken.Value, "o")));
                    }

                    if (username.IsSet)
                    {
                        formParams.Add(new KeyValuePair<string, string>("username", ClientUtils.ParameterToString(username.Value, "o")));
                    }

                    if (password.IsSet)
                    {
                        formParams.Add(new KeyValuePair<string, string>("password", ClientUtils.ParameterToString(password.Value, "o")));
                    }

                    // FormUrlEncodedContent escapes the values itself, so they are passed raw
                    // here.
                    httpRequestMessageLocalVar.Content = new FormUrlEncodedContent(formParams);
                    // Only the debug log is redacted: client_secret, password and refresh_token
                    // values are replaced with "***", while other values are percent-escaped so
                    // the line reads like the form body. For example,
                    // grant_type=password&client_id=abc&client_secret=***&username=jo&password=***.
                    // Any new secret form field must be added to this key list, or it will be
                    // logged in clear.
                    Logger.LogDebug(
                        "OAuth token request body: {Body}",
                        string.Join(
                            "&",
                            formParams.Select(p => p.Key + "=" + (p.Key == "client_secret" || p.Key == "password" || p.Key == "refresh_token" ? "***" : Uri.EscapeDataString(p.Value)))
                        )
                    );

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string?[] contentTypesLocalVar = new string?[] {
                        "application/x-www-form-urlencoded"
                    };
                    String? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(contentTypesLocalVar);
                    // This replaces the default content type of FormUrlEncodedContent with the
                    // type selected from the list. The header is left unchanged if no type is
                    // selected.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    string?[] acceptLocalVars = new string[] {
                        "application/json"
                    };

                    String? acceptLocalVar = ClientUtils.SelectHeaderAccept(acceptLocalVars);
                    // The Accept header is added only when a type is selected from the list.
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // The method is set last, but the order does not matter, because nothing is
                    // sent until SendAsync.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // requestedAtLocalVar is taken just before sending. The elapsed time logged
                    // afterwards is DownloadedAt minus this value, in seconds; for example, 0.25
                    // means 250 ms.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The response is disposed when this block ends, after the body has been read
                    // into a string. The returned response object therefore relies on RawContent,
                    // not on the live stream. The request message is disposed by the outer using
                    // once the method returns.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read in full before the response object is built, so the
                        // typed accessors can deserialize it later, one time or many, from
                        // RawContent.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The path passed here is the fixed template path, and it is the value the
                        // completion log prints.
                        var apiResponseLocalVar = new GetTokenApiResponse(LoggerFactory.CreateLogger<GetTokenApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/oauth/token", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterGetTokenDefaultImplementation(apiResponseLocalVar, grantType, clientId, clientSecret, xRequestId, refreshToken, username, password);

                        // The success event fires for every HTTP status, not just 200. Handlers
                        // must check StatusCode themselves. An exception thrown by a handler is
                        // caught below and raises the error event as well.
                        Events.ExecuteOnGetToken(apiResponseLocalVar);

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // A failure at any stage lands here: validation, a missing BaseAddress, header
                // building, sending or reading the body. It is logged, raised as OnErrorGetToken,
                // and then rethrown unchanged. A non-success HTTP status does not come here; it
                // returns normally as a response object. uriBuilderLocalVar.Path is still empty if
                // the failure came before the path was set.
                OnErrorGetTokenDefaultImplementation(e, "/api/v2/oauth/token", uriBuilderLocalVar.Path, grantType, clientId, clientSecret, xRequestId, refreshToken, username, password);
                Events.ExecuteOnErrorGetToken(e);
                throw;
            }
        }

        /// <summary>
        /// Returns a <see cref="ApiResponse"/> for <see cref="GetToken"/>
        /// </summary>
        public class GetTokenApiResponse : ApiResponse, IGetTokenApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<GetTokenApiResponse> Logger { get; }

            #region Constructors
            /// <summary>
            /// Construct an instance of <see cref="GetTokenApiResponse" /> for the "Ok" response
            /// </summary>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent">The raw response content</param>
            /// <param name="path">The path used to call the endpoint.</param>
            /// <param name="requestedAt">When the API request was initiated.</param>
            /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/></param>
            public GetTokenApiResponse(ILogger<GetTokenApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            #endregion Constructors

            #region Properties
            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when the API response is 200 OK.
            /// </summary>
            /// <remarks>The data has not been validated.</remarks>
            public AccessToken? Ok()
            {
                // This deserializes on every call, with no caching. It returns null for any other
                // status, and it throws JsonException if a 200 body is not valid AccessToken JSON.
                return IsOk
                    ? JsonSerializer.Deserialize<AccessToken>(RawContent, _jsonSerializerOptions)
                    : null;
            }

            /// <summary>
            /// Tries to return the data when the API response is 200 OK.
            /// </summary>
            /// <param name="result">The data if it is available, null otherwise.</param>
            /// <returns>True if the data is available, false otherwise.</returns>
            /// <remarks>The data has been validated and is available.</remarks>
            public bool TryOk([NotNullWhen(true)] out AccessToken? result)
            {
                // A deserialization error is logged and swallowed, so false means either a
                // different status or a bad body. It also returns false if the body deserializes
                // to null, such as a JSON literal null.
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
            /// Returns true if the response is 400 Bad Request.
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data when the API response is 400 Bad Request.
            /// </summary>
            /// <remarks>The data has not been validated.</remarks>
            public ErrorMessage? BadRequest()
            {
                return IsBadRequest
                    ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)
                    : null;
            }

            /// <summary>
            /// Tries to return the data when the API response is 400 Bad Request.
            /// </summary>
            /// <param name="result">The data if it is available, null otherwise.</param>
            /// <returns>True if the data is available, false otherwise.</returns>
            /// <remarks>The data has been validated and is available.</remarks>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                // This returns false for a non-400 status, for a body that cannot be parsed, and
                // for a null body. Parse errors are logged, not thrown.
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
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the API response is 401 Unauthorized.
            /// </summary>
            /// <remarks>The data has not been validated.</remarks>
            public BadCredentialsError? Unauthorized()
            {
                return IsUnauthorized
                    ? JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions)
                    : null;
            }

            /// <summary>
            /// Tries to return the data when the API response is 401 Unauthorized.
            /// </summary>
            /// <param name="result">The data if it is available, null otherwise.</param>
            /// <returns>True if the data is available, false otherwise.</returns>
            /// <remarks>The data has been validated and is available.</remarks>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                // The same contract applies: a parse failure is logged and gives false, never an
                // exception.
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
            /// Returns true if the response is 403 Forbidden.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data when the API response is 403 Forbidden.
            /// </summary>
            /// <remarks>The data has not been validated.</remarks>
            public ErrorMessage? Forbidden()
            {
                return IsForbidden
                    ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)
                    : null;
            }

            /// <summary>
            /// Tries to return the data when the API response is 403 Forbidden.
            /// </summary>
            /// <param name="result">The data if it is available, null otherwise.</param>
            /// <returns>True if the data is available, false otherwise.</returns>
            /// <remarks>The data has been validated and is available.</remarks>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                // This returns false on a status mismatch, a parse failure or a null result. Only
                // parse failures are logged.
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
            /// Returns true if the response is 423 Locked.
            /// </summary>
            public bool IsLocked => HttpStatusCode.Locked == StatusCode;

            /// <summary>
            /// Returns the data when the API response is 423 Locked.
            /// </summary>
            /// <remarks>The data has not been validated.</remarks>
            public ErrorMessage? Locked()
            {
                return IsLocked
                    ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)
                    : null;
            }

            /// <summary>
            /// Tries to return the data when the API response is 423 Locked.
            /// </summary>
            /// <param name="result">The data if it is available, null otherwise.</param>
            /// <returns>True if the data is available, false otherwise.</returns>
            /// <remarks>The data has been validated and is available.</remarks>
            public bool TryLocked([NotNullWhen(true)] out ErrorMessage? result)
            {
                // A 423 body that cannot be parsed is logged and gives false.
                result = null;
                try
                {
                    result = Locked();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Locked);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 500 Internal Server Error.
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data when the API response is 500 Internal Server Error.
            /// </summary>
            /// <remarks>The data has not been validated.</remarks>
            public ErrorMessage? InternalServerError()
            {
                return IsInternalServerError
                    ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)
                    : null;
            }

            /// <summary>
            /// Tries to return the data when the API response is 500 Internal Server Error.
            /// </summary>
            /// <param name="result">The data if it is available, null otherwise.</param>
            /// <returns>True if the data is available, false otherwise.</returns>
            /// <remarks>The data has been validated and is available.</remarks>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                // A 500 body that cannot be parsed is logged and gives false, so callers can fall
                // back to RawContent.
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
            #endregion Properties

            #region Methods
            /// <summary>
            /// Deserializes the json string into the proper object.
            /// </summary>
            /// <param name="exception">The exception.</param>
            /// <param name="httpStatusCode">The <see cref="HttpStatusCode"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The status is passed as a structured {code} value, so log sinks can filter by
                // it.
                Logger.LogError(
                    exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode
                );
            }
            #endregion Methods
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateRevokeToken(string token, Option<string> xRequestId, Option<string> tokenTypeHint)
        {
            // token is required and may not be null. tokenTypeHint and xRequestId are left out of
            // the request when unset.
            if (token == null)
                throw new ArgumentNullException(nameof(token));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));

            if (tokenTypeHint.IsSet && tokenTypeHint.Value == null)
                throw new ArgumentNullException(nameof(tokenTypeHint));
        }

        private void AfterRevokeTokenDefaultImplementation(IRevokeTokenApiResponse apiResponseLocalVar, string token, Option<string> xRequestId, Option<string> tokenTypeHint)
        {
            Logger.LogInformation(
                "{0,-9} | {1} | {3}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode,
                apiResponseLocalVar.Path
            );
        }

        private void OnErrorRevokeTokenDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string token, Option<string> xRequestId, Option<string> tokenTypeHint)
        {
            // The request parameters, including the token, are not written to the log.
            Logger.LogError(
                exceptionLocalVar,
                "An error occurred while sending the request to the server."
            );
        }

        /// <summary>
        /// Returns a result ok if the token has been successfully revoked.
        /// </summary>
        /// <remarks>
        /// Returns a result ok if the token has been successfully revoked.
        /// </remarks>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="xRequestId">Client-provided correlation identifier. If omitted, the server will generate and return a new unique id in the response X-Request-Id header. (optional)</param>
        /// <param name="tokenTypeHint">A hint about the type of the token. Currently, only refresh_token revocation is supported. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRevokeTokenApiResponse</returns>
        public async Task<IRevokeTokenApiResponse?> RevokeTokenOrDefaultAsync(string token, Option<string> xRequestId = default, Option<string> tokenTypeHint = default, CancellationToken cancellationToken = default)
        {
            // Every exception becomes null here, including ArgumentNullException and cancellation.
            // The logging and the OnErrorRevokeToken event have already run inside
            // RevokeTokenAsync.
            try
            {
                return await RevokeTokenAsync(token, xRequestId, tokenTypeHint, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a result ok if the token has been successfully revoked.
        /// </summary>
        /// <remarks>
        /// Returns a result ok if the token has been successfully revoked.
        /// </remarks>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="xRequestId">Client-provided correlation identifier. If omitted, the server will generate and return a new unique id in the response X-Request-Id header. (optional)</param>
        /// <param name="tokenTypeHint">A hint about the type of the token. Currently, only refresh_token revocation is supported. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRevokeTokenApiResponse</returns>
        public async Task<IRevokeTokenApiResponse> RevokeTokenAsync(string token, Option<string> xRequestId = default, Option<string> tokenTypeHint = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateRevokeToken(token, xRequestId, tokenTypeHint);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the scheme, host and port of BaseAddress are kept, and the path is
                    // always the fixed revoke path. A null BaseAddress throws here and reaches the
                    // error handler.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/oauth/revoke";

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));
                    List<KeyValuePair<string, string>> formParams = new List<KeyValuePair<string, string>>();
                    formParams.Add(new KeyValuePair<string, string>("token", ClientUtils.ParameterToString(token, "o")));
                    if (tokenTypeHint.IsSet)
                    {
                        formParams.Add(new KeyValuePair<string, string>("token_type_hint", ClientUtils.ParameterToString(tokenTypeHint.Value, "o")));
                    }

                    httpRequestMessageLocalVar.Content = new FormUrlEncodedContent(formParams);
                    // This collects every token attached to this request, so the 429 handling
                    // below can reach each of them.
                    var tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        // The request is authorized by a token from the provider, which adds it to
                        // the headers through UseInHeader. The token is also recorded in
                        // tokenBaseLocalVars so a 429 response can rate-limit it. Fetching it
                        // before SendAsync means a failure or cancellation here goes to the catch
                        // block, and no request is sent.
                        var tokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    }

                    {
                        var tokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    }



                    string?[] contentTypesLocalVar = new string?[] {
                        "application/x-www-form-urlencoded"
                    };
                    String? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(contentTypesLocalVar);
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    string?[] acceptLocalVars = new string[] {
                        "application/json"
                    };

                    String? acceptLocalVar = ClientUtils.SelectHeaderAccept(acceptLocalVars);
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response object keeps the raw body and the shared serializer
                        // options, so its typed accessors can parse the body later.
                        var apiResponseLocalVar = new RevokeTokenApiResponse(LoggerFactory.CreateLogger<RevokeTokenApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/oauth/revoke", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterRevokeTokenDefaultImplementation(apiResponseLocalVar, token, xRequestId, tokenTypeHint);

                        // This fires for any status, including 429, and it runs before the
                        // rate-limit handling below.
                        Events.ExecuteOnRevokeToken(apiResponseLocalVar);

                        // Rate Limiting
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            // A 429 response puts every token used on this request into its
                            // rate-limit state, not just one, so the provider can hold them back
                            // from later calls. The response is still returned to the caller, and
                            // no exception is thrown for 429.
                            foreach (var tokenLocalVar in tokenBaseLocalVars)
                            {
                                tokenLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Any exception is logged, raised as OnErrorRevokeToken, and rethrown with its
                // original stack. Failures while getting a token from OauthTokenProvider also come
                // here. HTTP error statuses, including 429, are returned rather than thrown.
                OnErrorRevokeTokenDefaultImplementation(e, "/api/v2/oauth/revoke", uriBuilderLocalVar.Path, token, xRequestId, tokenTypeHint);
                Events.ExecuteOnErrorRevokeToken(e);
                throw;
            }
        }

        /// <summary>
        /// Returns a <see cref="ApiResponse"/> for <see cref="RevokeToken"/>
        /// </summary>
        public class RevokeTokenApiResponse : ApiResponse, IRevokeTokenApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<RevokeTokenApiResponse> Logger { get; }

            #region Constructors
            /// <summary>
            /// Construct an instance of <see cref="RevokeTokenApiResponse" /> for the "Ok" response
            /// </summary>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent">The raw response content</param>
            /// <param name="path">The path used to call the endpoint.</param>
            /// <param name="requestedAt">When the API request was initiated.</param>
            /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/></param>
            public RevokeTokenApiResponse(ILogger<RevokeTokenApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            #endregion Constructors

            #region Properties
            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns true if the response is 400 Bad Request.
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data when the API response is 400 Bad Request.
            /// </summary>
            /// <remarks>The data has not been validated.</remarks>
            public ErrorMessage? BadRequest()
            {
                return IsBadRequest
                    ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)
                    : null;
            }

            /// <summary>
            /// Tries to return the data when the API response is 400 Bad Request.
            /// </summary>
            /// <param name="result">The data if it is available, null otherwise.</param>
            /// <returns>True if the data is available, false otherwise.</returns>
            /// <remarks>The data has been validated and is available.</remarks>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                // This returns false for a non-400 status, a parse failure or a null result. Parse
                // failures are only logged.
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
            /// Returns true if the response is 403 Forbidden.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data when the API response is 403 Forbidden.
            /// </summary>
            /// <remarks>The data has not been validated.</remarks>
            public ErrorMessage? Forbidden()
            {
                return IsForbidden
                    ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)
                    : null;
            }

            /// <summary>
            /// Tries to return the data when the API response is 403 Forbidden.
            /// </summary>
            /// <param name="result">The data if it is available, null otherwise.</param>
            /// <returns>True if the data is available, false otherwise.</returns>
            /// <remarks>The data has been validated and is available.</remarks>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                // A parse failure is logged and gives false.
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
            /// Returns true if the response is 500 Internal Server Error.
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data when the API response is 500 Internal Server Error.
            /// </summary>
            /// <remarks>The data has not been validated.</remarks>
            public ErrorMessage? InternalServerError()
            {
                return IsInternalServerError
                    ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions)
                    : null;
            }

            /// <summary>
            /// Tries to return the data when the API response is 500 Internal Server Error.
            /// </summary>
            /// <param name="result">The data if it is available, null otherwise.</param>
            /// <returns>True if the data is available, false otherwise.</returns>
            /// <remarks>The data has been validated and is available.</remarks>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                // A parse failure is logged and gives false.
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
            #endregion Properties

            #region Methods
            /// <summary>
            /// Deserializes the json string into the proper object.
            /// </summary>
            /// <param name="exception">The exception.</param>
            /// <param name="httpStatusCode">The <see cref="HttpStatusCode"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The status is logged as a structured value next to the exception.
                Logger.LogError(
                    exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode
                );
            }
            #endregion Methods
        }
    }
}
