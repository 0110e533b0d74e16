#pragma warning disable CS0612
#pragma warning disable CS1570
#nullable enable
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class UsersApi : IUsersApi
    {
        /// <summary>
        /// Set once in the constructor and shared by all calls on this instance.
        /// </summary>
        private readonly System.Text.Json.JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public Microsoft.Extensions.Logging.ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<UsersApi> Logger { get; }

        /// <summary>
        /// The HttpClient
        /// </summary>
        public System.Net.Http.HttpClient HttpClient { get; }

        /// <summary>
        /// The UsersApiEvents
        /// </summary>
        public UsersApiEvents Events { get; }

        /// <summary>
        /// Provides tokens for Oauth authentication
        /// </summary>
        public io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UsersApi"/> class using DI (Dependency Injection).
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        /// <param name="httpClient">The HttpClient.</param>
        /// <param name="jsonSerializerOptionsProvider">Provides JsonSerializerOptions for the json serializer.</param>
        /// <param name="usersApiEvents">The UsersApiEvents.</param>
        /// <param name="oauthTokenProvider">Provides the access token acquired using the OAuth 2.0 Resource Owner Password Grant (ROPG) flow.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public UsersApi(
            Microsoft.Extensions.Logging.ILogger<UsersApi> logger,
            Microsoft.Extensions.Logging.ILoggerFactory loggerFactory,
            System.Net.Http.HttpClient httpClient,
            io.zaldatec.common.Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider,
            UsersApiEvents usersApiEvents,
            io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken> oauthTokenProvider
        )
        {
            // The options are read once and shared by every request body and by every response
            // parser, so both directions use the same naming and converters.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // Logger is created from the factory rather than taken from the logger argument.
            Logger = LoggerFactory.CreateLogger<UsersApi>();
            HttpClient = httpClient;
            Events =  usersApiEvents   ;
            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// Validates all parameters.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateCreateUser(io.zaldatec.access.Model.UserCreateParams userCreateParams, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            // The body is required. A null here throws ArgumentNullException, which the caller's
            // catch logs and rethrows.
            if (userCreateParams == null)
                throw new ArgumentNullException(nameof(userCreateParams));

            // An unset Option passes and simply sends no header. An Option that is set but holds
            // null is rejected, because it cannot become a header value.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterCreateUserDefaultImplementation(ICreateUserApiResponse apiResponseLocalVar, io.zaldatec.access.Model.UserCreateParams userCreateParams, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        private void OnErrorCreateUserDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            io.zaldatec.access.Model.UserCreateParams userCreateParams, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Sends the request and returns null when it fails.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task{ICreateUserApiResponse?}</returns>
        public async System.Threading.Tasks.Task<ICreateUserApiResponse?> CreateUserOrDefaultAsync(io.zaldatec.access.Model.UserCreateParams userCreateParams, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Wraps the throwing variant. Any exception, including a cancellation, becomes a null
            // result.
            try
            {
                return await CreateUserAsync(userCreateParams, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress the exception
            }
            // A null result means the call failed before a response existed; the cause was already
            // logged and raised as an event by the inner method. An HTTP error status still
            // returns a response, not null.
            return null;
        }

        /// <summary>
        /// Creates a user &lt;p&gt;If the application uses a &#x60;user access token&#x60;, a user will be created along with an authorized user. Otherwise, an &lt;i&gt;unverified&lt;/i&gt; (technical) user will be created.&lt;/p&gt; &lt;p&gt;Creating an &lt;i&gt;unverified&lt;/i&gt; user will save the user&#39;s email address, and leave the user without a password. This user will no longer be able to send any API requests, until they verify their email address. As soon as they verify their email address, they can log in using the \&quot;/oauth/authorize\&quot; endpoint, and request a &lt;i&gt;user access token&lt;/i&gt; on behalf of themselves.&lt;/p&gt; &lt;p&gt;The email address of an unverified technical user can be edited using the &#x60;/users&#x60; endpoints.&lt;/p&gt; &lt;p&gt;To be able to create a user, the application must either:&lt;br/&gt; - use a &lt;i&gt;service access token&lt;/i&gt;, or&lt;br/&gt; - use a &lt;i&gt;user access token&lt;/i&gt; that has been acquired using the OAuth \&quot;client_credentials\&quot; grant, and that has been acquired on behalf of an &lt;i&gt;authorized admin user&lt;/i&gt;.&lt;/p&gt;
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <param name="userCreateParams"></param>
        /// <param name="xRequestId">A unique identifier identifying this request (a UUID, e.g. \&quot;0715ff88-0c86-492f-9d8a-79f3a381549b\&quot;). The id will be logged on the server side, so that users can send you the id in case they are facing performance issues at your application or see unexpected results. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateUserApiResponse</returns>
        public async System.Threading.Tasks.Task<ICreateUserApiResponse> CreateUserAsync(io.zaldatec.access.Model.UserCreateParams userCreateParams, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // The builder is created outside the try so the catch block can report its path. If
            // validation throws first, that path is still empty.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateCreateUser(userCreateParams, xRequestId);

                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Only scheme, host and port are taken from BaseAddress. The path below is
                    // absolute, so any path in BaseAddress is not kept.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/users";

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));
                    // The body is cast to object before the type test because a model type cannot
                    // be tested against Stream directly. A Stream is sent as raw bytes; anything
                    // else is serialized as JSON with the shared options.
                    httpRequestMessageLocalVar.Content = (userCreateParams as object) is System.IO.Stream streamLocalVar
                        ? new System.Net.Http.StreamContent(streamLocalVar)
                        : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(userCreateParams, _jsonSerializerOptions));

                    // Every token attached to the request is collected here so that a 429 can put
                    // all of them into rate limiting.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    // The URI is fixed before the tokens are applied, so token code that reads the
                    // request sees the final address.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    var contentTypeLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderContentType(new string[] {
                        "application/json"
                    });
                    // The null-conditional assignment skips the header when there is no body, so
                    // requests without content are not affected.
                    if (contentTypeLocalVar != null)
                        httpRequestMessageLocalVar.Content?.Headers.ContentType =
                            new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    var acceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] {
                        "application/json"
                    });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // The method is set last. The request is not sent until SendAsync, so the
                    // order of these assignments does not matter.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                    // Taken just before sending, so the logged duration covers the round trip and
                    // the body read.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string while the response is still open.
                        // The typed accessors later parse this copy after the HTTP response has
                        // been disposed.
                        var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The path template, not the expanded path, is stored on the response,
                        // which keeps log lines grouped by endpoint.
                        var apiResponseLocalVar = new CreateUserApiResponse(LoggerFactory.CreateLogger<CreateUserApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/users",  requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before the event handlers, so a throwing handler still
                        // leaves the timing line in the log.
                        AfterCreateUserDefaultImplementation(apiResponseLocalVar, userCreateParams, xRequestId);

                        // An exception from a handler is caught below, logged as a request error
                        // and rethrown to the caller.
                        Events.ExecuteOnCreateUser(apiResponseLocalVar);

                        // On 429, every token attached to this request is told to begin its rate
                        // limit, so later calls that get the same token can back off. The response
                        // is still returned to the caller rather than thrown.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Errors are logged and reported through events before the rethrow. Validation
                // failures, token failures, network failures and cancellation all pass through
                // here.
                OnErrorCreateUserDefaultImplementation(e, "/api/v2/users", uriBuilderLocalVar.Path, userCreateParams, xRequestId);
                Events.ExecuteOnErrorCreateUser(e);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Validates all parameters.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateDeleteAuthorizedUser(io.zaldatec.common.Client.Option<string?> pSUIPAddress, io.zaldatec.common.Client.Option<string?> pSUDeviceOS, io.zaldatec.common.Client.Option<string?> pSUUserAgent, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            // Each optional header follows the same rule: unset means the header is omitted, while
            // set-to-null throws before any request is built.
            if (pSUIPAddress.IsSet && pSUIPAddress.Value == null)
                throw new ArgumentNullException(nameof(pSUIPAddress));

            if (pSUDeviceOS.IsSet && pSUDeviceOS.Value == null)
                throw new ArgumentNullException(nameof(pSUDeviceOS));

            if (pSUUserAgent.IsSet && pSUUserAgent.Value == null)
                throw new ArgumentNullException(nameof(pSUUserAgent));

            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterDeleteAuthorizedUserDefaultImplementation(IDeleteAuthorizedUserApiResponse apiResponseLocalVar, io.zaldatec.common.Client.Option<string?> pSUIPAddress, io.zaldatec.common.Client.Option<string?> pSUDeviceOS, io.zaldatec.common.Client.Option<string?> pSUUserAgent, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        private void OnErrorDeleteAuthorizedUserDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            io.zaldatec.common.Client.Option<string?> pSUIPAddress, io.zaldatec.common.Client.Option<string?> pSUDeviceOS, io.zaldatec.common.Client.Option<string?> pSUUserAgent, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Sends the request and returns null when it fails.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task{IDeleteAuthorizedUserApiResponse?}</returns>
        public async System.Threading.Tasks.Task<IDeleteAuthorizedUserApiResponse?> DeleteAuthorizedUserOrDefaultAsync(io.zaldatec.common.Client.Option<string?> pSUIPAddress = default, io.zaldatec.common.Client.Option<string?> pSUDeviceOS = default, io.zaldatec.common.Client.Option<string?> pSUUserAgent = default, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride = default, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception, including a cancellation, becomes null here; the inner method has
            // already logged it and raised the error event.
            try
            {
                return await DeleteAuthorizedUserAsync(pSUIPAddress, pSUDeviceOS, pSUUserAgent, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress the exception
            }
            return null;
        }

        /// <summary>
        /// Deletes an authorized user This endpoint deletes an authorized user. &lt;p&gt;To be able to delete an authorized user, the application must have a &lt;i&gt;user access_token&lt;/i&gt; that has been acquired using the OAuth grant &#x60;client_credentials&#x60;, and that has been acquired on behalf of an &lt;i&gt;authorized admin user&lt;/i&gt;.&lt;/p&gt; 
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <param name="pSUIPAddress">The PSU-IP-Address header (optional)</param>
        /// <param name="pSUDeviceOS">The PSU-Device-OS header (optional)</param>
        /// <param name="pSUUserAgent">The PSU-User-Agent header (optional)</param>
        /// <param name="xHTTPMethodOverride">The X-HTTP-Method-Override header (optional)</param>
        /// <param name="xRequestId">A unique identifier identifying this request (a UUID, e.g. \&quot;0715ff88-0c86-492f-9d8a-79f3a381549b\&quot;). The id will be logged on the server side, so that users can send you the id in case they are facing performance issues at your application or see unexpected results. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteAuthorizedUserApiResponse</returns>
        public async System.Threading.Tasks.Task<IDeleteAuthorizedUserApiResponse> DeleteAuthorizedUserAsync(io.zaldatec.common.Client.Option<string?> pSUIPAddress = default, io.zaldatec.common.Client.Option<string?> pSUDeviceOS = default, io.zaldatec.common.Client.Option<string?> pSUUserAgent = default, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride = default, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch can pass its path; the path is empty when
            // validation fails.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateDeleteAuthorizedUser(pSUIPAddress, pSUDeviceOS, pSUUserAgent, xHTTPMethodOverride, xRequestId);

                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Only scheme, host and port come from BaseAddress; the absolute path below
                    // replaces any base path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/users";

                    if (pSUIPAddress.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("PSU-IP-Address", io.zaldatec.access.Client.ClientUtils.ParameterToString(pSUIPAddress.Value, "o"));
                    if (pSUDeviceOS.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("PSU-Device-OS", io.zaldatec.access.Client.ClientUtils.ParameterToString(pSUDeviceOS.Value, "o"));
                    if (pSUUserAgent.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("PSU-User-Agent", io.zaldatec.access.Client.ClientUtils.ParameterToString(pSUUserAgent.Value, "o"));
                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", io.zaldatec.access.Client.ClientUtils.ParameterToString(xHTTPMethodOverride.Value, "o"));
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    var acceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] {
                        "application/json"
                    });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // This DELETE carries no body, so no Content-Type is chosen.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Delete;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new DeleteAuthorizedUserApiResponse(LoggerFactory.CreateLogger<DeleteAuthorizedUserApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/users",  requestedAtLocalVar, _jsonSerializerOptions);

                        AfterDeleteAuthorizedUserDefaultImplementation(apiResponseLocalVar, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnDeleteAuthorizedUser(apiResponseLocalVar);

                        // On 429, every token used for this request starts its rate limit; the
                        // response is still returned normally.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Every failure, including validation and cancellation, is logged and raised as an
                // event before being rethrown unchanged.
                OnErrorDeleteAuthorizedUserDefaultImplementation(e, "/api/v2/users", uriBuilderLocalVar.Path, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorDeleteAuthorizedUser(e);
                throw;
            }
        }

        /// <summary>
        /// Validates all parameters.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateDeleteUnverifiedUser(string userId, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            // userId is required because it is placed into the path. An empty string passes this
            // check.
            if (userId == null)
                throw new ArgumentNullException(nameof(userId));

            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterDeleteUnverifiedUserDefaultImplementation(IDeleteUnverifiedUserApiResponse apiResponseLocalVar, string userId, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        private void OnErrorDeleteUnverifiedUserDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            string userId, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Sends the request and returns null when it fails.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task{IDeleteUnverifiedUserApiResponse?}</returns>
        public async System.Threading.Tasks.Task<IDeleteUnverifiedUserApiResponse?> DeleteUnverifiedUserOrDefaultAsync(string userId, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride = default, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception, including a cancellation, becomes null here; the inner method has
            // already logged it and raised the error event.
            try
            {
                return await DeleteUnverifiedUserAsync(userId, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress the exception
            }
            return null;
        }

        /// <summary>
        /// Deletes an unverified user This endpoint deletes an &lt;i&gt;unverified&lt;/i&gt; user. &lt;p&gt;An &lt;i&gt;unverified&lt;/i&gt; user has been created by the application using the &lt;i&gt;service&lt;/i&gt; access token, or by using a &lt;i&gt;user&lt;/i&gt; access token of an authorized admin user, and the user has not completed the registration by setting a password yet.&lt;/p&gt;
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <param name="userId"></param>
        /// <param name="xHTTPMethodOverride">The X-HTTP-Method-Override header (optional)</param>
        /// <param name="xRequestId">A unique identifier identifying this request (a UUID, e.g. \&quot;0715ff88-0c86-492f-9d8a-79f3a381549b\&quot;). The id will be logged on the server side, so that users can send you the id in case they are facing performance issues at your application or see unexpected results. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteUnverifiedUserApiResponse</returns>
        public async System.Threading.Tasks.Task<IDeleteUnverifiedUserApiResponse> DeleteUnverifiedUserAsync(string userId, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride = default, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch can pass its path; the path is empty when
            // validation fails.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateDeleteUnverifiedUser(userId, xHTTPMethodOverride, xRequestId);

                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Only scheme, host and port come from BaseAddress; the absolute path below
                    // replaces any base path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/users/{userId}";
                    // UriBuilder escapes the braces when Path is set, so the template is stored as
                    // "/api/v2/users/%7BuserId%7D" and the replace must look for the escaped form.
                    // For userId "a b" the result is "/api/v2/users/a%20b".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BuserId%7D", System.Uri.EscapeDataString(userId.ToString()));

                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", io.zaldatec.access.Client.ClientUtils.ParameterToString(xHTTPMethodOverride.Value, "o"));
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    var acceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] {
                        "application/json"
                    });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // This DELETE carries no body; the user is identified only by the path.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Delete;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new DeleteUnverifiedUserApiResponse(LoggerFactory.CreateLogger<DeleteUnverifiedUserApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/users/{userId}",  requestedAtLocalVar, _jsonSerializerOptions);

                        AfterDeleteUnverifiedUserDefaultImplementation(apiResponseLocalVar, userId, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnDeleteUnverifiedUser(apiResponseLocalVar);

                        // On 429, every token used for this request starts its rate limit; the
                        // response is still returned normally.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Every failure, including validation and cancellation, is logged and raised as an
                // event before being rethrown unchanged.
                OnErrorDeleteUnverifiedUserDefaultImplementation(e, "/api/v2/users/{userId}", uriBuilderLocalVar.Path, userId, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorDeleteUnverifiedUser(e);
                throw;
            }
        }

        /// <summary>
        /// Validates all parameters.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateEditAuthorizedUser(io.zaldatec.access.Model.UserUpdateParams userUpdateParams, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            if (userUpdateParams == null)
                throw new ArgumentNullException(nameof(userUpdateParams));

            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterEditAuthorizedUserDefaultImplementation(IEditAuthorizedUserApiResponse apiResponseLocalVar, io.zaldatec.access.Model.UserUpdateParams userUpdateParams, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        private void OnErrorEditAuthorizedUserDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            io.zaldatec.access.Model.UserUpdateParams userUpdateParams, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Sends the request and returns null when it fails.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task{IEditAuthorizedUserApiResponse?}</returns>
        public async System.Threading.Tasks.Task<IEditAuthorizedUserApiResponse?> EditAuthorizedUserOrDefaultAsync(io.zaldatec.access.Model.UserUpdateParams userUpdateParams, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride = default, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception, including a cancellation, becomes null here; the inner method has
            // already logged it and raised the error event.
            try
            {
                return await EditAuthorizedUserAsync(userUpdateParams, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress the exception
            }
            return null;
        }

        /// <summary>
        /// Edits an authorized user &lt;p&gt;This endpoint edits an authorized user.&lt;/p&gt; &lt;p&gt;To be able to edit an authorized user, the application must have a &lt;i&gt;user access_token&lt;/i&gt; that has been acquired using the OAuth grant &#x60;client_credentials&#x60;, and that has been acquired on behalf of an &lt;i&gt;authorized admin user&lt;/i&gt;.&lt;/p&gt;
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <param name="userUpdateParams"></param>
        /// <param name="xHTTPMethodOverride">The X-HTTP-Method-Override header (optional)</param>
        /// <param name="xRequestId">A unique identifier identifying this request (a UUID, e.g. \&quot;0715ff88-0c86-492f-9d8a-79f3a381549b\&quot;). The id will be logged on the server side, so that users can send you the id in case they are facing performance issues at your application or see unexpected results. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IEditAuthorizedUserApiResponse</returns>
        public async System.Threading.Tasks.Task<IEditAuthorizedUserApiResponse> EditAuthorizedUserAsync(io.zaldatec.access.Model.UserUpdateParams userUpdateParams, io.zaldatec.common.Client.Option<string?> xHTTPMethodOverride = default, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch can pass its path; the path is empty when
            // validation fails.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateEditAuthorizedUser(userUpdateParams, xHTTPMethodOverride, xRequestId);

                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Only scheme, host and port come from BaseAddress; the absolute path below
                    // replaces any base path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/users";

                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", io.zaldatec.access.Client.ClientUtils.ParameterToString(xHTTPMethodOverride.Value, "o"));
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));
                    // Same rule as for creation: a Stream body goes out unchanged, and any other
                    // value is serialized to JSON with the shared options.
                    httpRequestMessageLocalVar.Content = (userUpdateParams as object) is System.IO.Stream streamLocalVar
                        ? new System.Net.Http.StreamContent(streamLocalVar)
                        : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(userUpdateParams, _jsonSerializerOptions));

                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    var contentTypeLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderContentType(new string[] {
                        "application/json"
                    });
                    // The Content-Type is set only when a body exists; the null-conditional
                    // assignment does nothing otherwise.
                    if (contentTypeLocalVar != null)
                        httpRequestMessageLocalVar.Content?.Headers.ContentType =
                            new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    var acceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] {
                        "application/json"
                    });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // PATCH sends the update body to the collection path with no id, so the target
                    // is the user behind the token.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Patch;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new EditAuthorizedUserApiResponse(LoggerFactory.CreateLogger<EditAuthorizedUserApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/users",  requestedAtLocalVar, _jsonSerializerOptions);

                        AfterEditAuthorizedUserDefaultImplementation(apiResponseLocalVar, userUpdateParams, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnEditAuthorizedUser(apiResponseLocalVar);

                        // On 429, every token used for this request starts its rate limit; the
                        // response is still returned normally.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Every failure, including validation and cancellation, is logged and raised as an
                // event before being rethrown unchanged.
                OnErrorEditAuthorizedUserDefaultImplementation(e, "/api/v2/users", uriBuilderLocalVar.Path, userUpdateParams, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorEditAuthorizedUser(e);
                throw;
            }
        }

        /// <summary>
        /// Validates all parameters.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateExecutePasswordChange(io.zaldatec.access.Model.ExecutePasswordChangeParams executePasswordChangeParams, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            if (executePasswordChangeParams == null)
                throw new ArgumentNullException(nameof(executePasswordChangeParams));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterExecutePasswordChangeDefaultImplementation(IExecutePasswordChangeApiResponse apiResponseLocalVar, io.zaldatec.access.Model.ExecutePasswordChangeParams executePasswordChangeParams, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        private void OnErrorExecutePasswordChangeDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            io.zaldatec.access.Model.ExecutePasswordChangeParams executePasswordChangeParams, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Sends the request and returns null when it fails.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task{IExecutePasswordChangeApiResponse?}</returns>
        public async System.Threading.Tasks.Task<IExecutePasswordChangeApiResponse?> ExecutePasswordChangeOrDefaultAsync(io.zaldatec.access.Model.ExecutePasswordChangeParams executePasswordChangeParams, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception, including a cancellation, becomes null here; the inner method has
            // already logged it and raised the error event.
            try
            {
                return await ExecutePasswordChangeAsync(executePasswordChangeParams, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress the exception
            }
            return null;
        }

        /// <summary>
        /// Executes a password change This endpoint is used to change the password of a user using a change ID and a TAN.&lt;br&gt; &lt;p&gt;First, the application should request a password change using the endpoint &lt;i&gt;PUT /users/requestPasswordChange&lt;/i&gt;. As a result, the change ID and challenge parameters are returned from the server.&lt;br&gt; The challenge should then be transferred to the end user who wants to change their password. They will have to extract the TAN from the challenge, for instance by scanning a QR code using a mobile app that is able to read the AVM SecureGo plus application. After having received the TAN, the end user can enter it, together with the new password, at the application, and the application can use the changeId and TAN to execute the password change using this endpoint.&lt;/p&gt; After a successful password change, the end user can use the new password for API clients that are I.e. not supporting multi-factor authentication.
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <param name="executePasswordChangeParams"></param>
        /// <param name="xRequestId">A unique identifier identifying this request (a UUID, e.g. \&quot;0715ff88-0c86-492f-9d8a-79f3a381549b\&quot;). The id will be logged on the server side, so that users can send you the id in case they are facing performance issues at your application or see unexpected results. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IExecutePasswordChangeApiResponse</returns>
        public async System.Threading.Tasks.Task<IExecutePasswordChangeApiResponse> ExecutePasswordChangeAsync(io.zaldatec.access.Model.ExecutePasswordChangeParams executePasswordChangeParams, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch can pass its path; the path is empty when
            // validation fails.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateExecutePasswordChange(executePasswordChangeParams, xRequestId);

                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Only scheme, host and port come from BaseAddress; the absolute path below
                    // replaces any base path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/users/executePasswordChange";

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));
                    // A Stream body is sent as it is; otherwise the params are serialized to JSON
                    // with the shared options.
                    httpRequestMessageLocalVar.Content = (executePasswordChangeParams as object) is System.IO.Stream streamLocalVar
                        ? new System.Net.Http.StreamContent(streamLocalVar)
                        : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(executePasswordChangeParams, _jsonSerializerOptions));

                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    var contentTypeLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderContentType(new string[] {
                        "application/json"
                    });
                    // The Content-Type is set only when a body exists; the null-conditional
                    // assignment does nothing otherwise.
                    if (contentTypeLocalVar != null)
                        httpRequestMessageLocalVar.Content?.Headers.ContentType =
                            new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    var acceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] {
                        "application/json"
                    });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new ExecutePasswordChangeApiResponse(LoggerFactory.CreateLogger<ExecutePasswordChangeApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/users/executePasswordChange",  requestedAtLocalVar, _jsonSerializerOptions);

                        AfterExecutePasswordChangeDefaultImplementation(apiResponseLocalVar, executePasswordChangeParams, xRequestId);

                        Events.ExecuteOnExecutePasswordChange(apiResponseLocalVar);

                        // On 429, every token used for this request starts its rate limit; the
                        // response is still returned normally.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Every failure, including validation and cancellation, is logged and raised as an
                // event before being rethrown unchanged.
                OnErrorExecutePasswordChangeDefaultImplementation(e, "/api/v2/users/executePasswordChange", uriBuilderLocalVar.Path, executePasswordChangeParams, xRequestId);
                Events.ExecuteOnErrorExecutePasswordChange(e);
                throw;
            }
        }

        /// <summary>
        /// Validates all parameters.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateGetAuthorizedUser(io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterGetAuthorizedUserDefaultImplementation(IGetAuthorizedUserApiResponse apiResponseLocalVar, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        private void OnErrorGetAuthorizedUserDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Sends the request and returns null when it fails.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task{IGetAuthorizedUserApiResponse?}</returns>
        public async System.Threading.Tasks.Task<IGetAuthorizedUserApiResponse?> GetAuthorizedUserOrDefaultAsync(io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception, including a cancellation, becomes null here; the inner method has
            // already logged it and raised the error event.
            try
            {
                return await GetAuthorizedUserAsync(xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress the exception
            }
            return null;
        }

        /// <summary>
        /// Gets all relevant attributes of an authorized user This endpoint provides all relevant attributes of an authorized user. &lt;p&gt;To be able to request the current authorized user, the application must have a &lt;i&gt;user access_token&lt;/i&gt; that has been acquired using the OAuth grant &#x60;client_credentials&#x60;, and that has been acquired on behalf of an &lt;i&gt;authorized admin user&lt;/i&gt;.&lt;/p&gt;
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <param name="xRequestId">A unique identifier identifying this request (a UUID, e.g. \&quot;0715ff88-0c86-492f-9d8a-79f3a381549b\&quot;). The id will be logged on the server side, so that users can send you the id in case they are facing performance issues at your application or see unexpected results. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAuthorizedUserApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetAuthorizedUserApiResponse> GetAuthorizedUserAsync(io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch can pass its path; the path is empty when
            // validation fails.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetAuthorizedUser(xRequestId);

                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Only scheme, host and port come from BaseAddress; the absolute path below
                    // replaces any base path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/users";

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    var acceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] {
                        "application/json"
                    });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // GET with no body and no id; the server resolves the user from the token.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new GetAuthorizedUserApiResponse(LoggerFactory.CreateLogger<GetAuthorizedUserApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/users",  requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetAuthorizedUserDefaultImplementation(apiResponseLocalVar, xRequestId);

                        Events.ExecuteOnGetAuthorizedUser(apiResponseLocalVar);

                        // On 429, every token used for this request starts its rate limit; the
                        // response is still returned normally.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Every failure, including validation and cancellation, is logged and raised as an
                // event before being rethrown unchanged.
                OnErrorGetAuthorizedUserDefaultImplementation(e, "/api/v2/users", uriBuilderLocalVar.Path, xRequestId);
                Events.ExecuteOnErrorGetAuthorizedUser(e);
                throw;
            }
        }

        /// <summary>
        /// Validates all parameters.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateGetVerificationStatus(string userId, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            // userId is required as a query value. An empty string passes and is sent as
            // "userId=".
            if (userId == null)
                throw new ArgumentNullException(nameof(userId));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterGetVerificationStatusDefaultImplementation(IGetVerificationStatusApiResponse apiResponseLocalVar, string userId, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        private void OnErrorGetVerificationStatusDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            string userId, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Sends the request and returns null when it fails.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task{IGetVerificationStatusApiResponse?}</returns>
        public async System.Threading.Tasks.Task<IGetVerificationStatusApiResponse?> GetVerificationStatusOrDefaultAsync(string userId, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception, including a cancellation, becomes null here; the inner method has
            // already logged it and raised the error event.
            try
            {
                return await GetVerificationStatusAsync(userId, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress the exception
            }
            return null;
        }

        /// <summary>
        /// Retrieves the verification status of a user Use this method to retrieve the verification status of a user. The verification status of a user can be unverified, pending or verified. Note: to be able to use this endpoint, the access token which is used by the client must either have been obtained using the client credentials grant or the password grant and belong to a user that is allowed to administrate the specified user.
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <param name="userId"></param>
        /// <param name="xRequestId">A unique identifier identifying this request (a UUID, e.g. \&quot;0715ff88-0c86-492f-9d8a-79f3a381549b\&quot;). The id will be logged on the server side, so that users can send you the id in case they are facing performance issues at your application or see unexpected results. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetVerificationStatusApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetVerificationStatusApiResponse> GetVerificationStatusAsync(string userId, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch can pass its path; the path is empty when
            // validation fails.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetVerificationStatus(userId, xRequestId);

                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Only scheme, host and port come from BaseAddress; the absolute path below
                    // replaces any base path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/users/verificationStatus";

                    // ParseQueryString on an empty string gives a collection whose ToString
                    // form-encodes names and values. For userId "a b" the query becomes
                    // "userId=a+b".
                    var queryStringComponents = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    queryStringComponents["userId"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(userId, "o");
                    // UriBuilder adds the leading "?" itself, so the query must be given without
                    // it.
                    uriBuilderLocalVar.Query = queryStringComponents.ToString();

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    var acceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] {
                        "application/json"
                    });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new GetVerificationStatusApiResponse(LoggerFactory.CreateLogger<GetVerificationStatusApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/users/verificationStatus",  requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetVerificationStatusDefaultImplementation(apiResponseLocalVar, userId, xRequestId);

                        Events.ExecuteOnGetVerificationStatus(apiResponseLocalVar);

                        // On 429, every token used for this request starts its rate limit; the
                        // response is still returned normally.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Every failure, including validation and cancellation, is logged and raised as an
                // event before being rethrown unchanged.
                OnErrorGetVerificationStatusDefaultImplementation(e, "/api/v2/users/verificationStatus", uriBuilderLocalVar.Path, userId, xRequestId);
                Events.ExecuteOnErrorGetVerificationStatus(e);
                throw;
            }
        }

        /// <summary>
        /// Validates all parameters.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateRequestPasswordChange(io.zaldatec.access.Model.RequestPasswordChangeParams requestPasswordChangeParams, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            if (requestPasswordChangeParams == null)
                throw new ArgumentNullException(nameof(requestPasswordChangeParams));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterRequestPasswordChangeDefaultImplementation(IRequestPasswordChangeApiResponse apiResponseLocalVar, io.zaldatec.access.Model.RequestPasswordChangeParams requestPasswordChangeParams, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        private void OnErrorRequestPasswordChangeDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            io.zaldatec.access.Model.RequestPasswordChangeParams requestPasswordChangeParams, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Sends the request and returns null when it fails.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task{IRequestPasswordChangeApiResponse?}</returns>
        public async System.Threading.Tasks.Task<IRequestPasswordChangeApiResponse?> RequestPasswordChangeOrDefaultAsync(io.zaldatec.access.Model.RequestPasswordChangeParams requestPasswordChangeParams, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception, including a cancellation, becomes null here; the inner method has
            // already logged it and raised the error event.
            try
            {
                return await RequestPasswordChangeAsync(requestPasswordChangeParams, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress the exception
            }
            return null;
        }

        /// <summary>
        /// Requests a password change via email This endpoint can be used to send a \&quot;password change\&quot; email to a user.&lt;br&gt;The email contains a link that has to be clicked by the user. This link redirects the user to a software instance that can process the request. The link contains a TAN (one time password). This endpoint returns the challenge. The used must decode this challenge to get the TAN.
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <param name="requestPasswordChangeParams"></param>
        /// <param name="xRequestId">A unique identifier identifying this request (a UUID, e.g. \&quot;0715ff88-0c86-492f-9d8a-79f3a381549b\&quot;). The id will be logged on the server side, so that users can send you the id in case they are facing performance issues at your application or see unexpected results. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRequestPasswordChangeApiResponse</returns>
        public async System.Threading.Tasks.Task<IRequestPasswordChangeApiResponse> RequestPasswordChangeAsync(io.zaldatec.access.Model.RequestPasswordChangeParams requestPasswordChangeParams, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch can pass its path; the path is empty when
            // validation fails.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateRequestPasswordChange(requestPasswordChangeParams, xRequestId);

                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Only scheme, host and port come from BaseAddress; the absolute path below
                    // replaces any base path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/users/requestPasswordChange";

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));
                    // A Stream body is sent as it is; otherwise the params are serialized to JSON
                    // with the shared options.
                    httpRequestMessageLocalVar.Content = (requestPasswordChangeParams as object) is System.IO.Stream streamLocalVar
                        ? new System.Net.Http.StreamContent(streamLocalVar)
                        : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(requestPasswordChangeParams, _jsonSerializerOptions));

                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    var contentTypeLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderContentType(new string[] {
                        "application/json"
                    });
                    // The Content-Type is set only when a body exists; the null-conditional
                    // assignment does nothing otherwise.
                    if (contentTypeLocalVar != null)
                        httpRequestMessageLocalVar.Content?.Headers.ContentType =
                            new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    var acceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] {
                        "application/json"
                    });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new RequestPasswordChangeApiResponse(LoggerFactory.CreateLogger<RequestPasswordChangeApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/users/requestPasswordChange",  requestedAtLocalVar, _jsonSerializerOptions);

                        AfterRequestPasswordChangeDefaultImplementation(apiResponseLocalVar, requestPasswordChangeParams, xRequestId);

                        Events.ExecuteOnRequestPasswordChange(apiResponseLocalVar);

                        // On 429, every token used for this request starts its rate limit; the
                        // response is still returned normally.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Every failure, including validation and cancellation, is logged and raised as an
                // event before being rethrown unchanged.
                OnErrorRequestPasswordChangeDefaultImplementation(e, "/api/v2/users/requestPasswordChange", uriBuilderLocalVar.Path, requestPasswordChangeParams, xRequestId);
                Events.ExecuteOnErrorRequestPasswordChange(e);
                throw;
            }
        }

        /// <summary>
        /// Validates all parameters.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateVerifyUser(string userId, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            // userId is required for the path. An empty string passes this check.
            if (userId == null)
                throw new ArgumentNullException(nameof(userId));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterVerifyUserDefaultImplementation(IVerifyUserApiResponse apiResponseLocalVar, string userId, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        private void OnErrorVerifyUserDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            string userId, io.zaldatec.common.Client.Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Sends the request and returns null when it fails.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task{IVerifyUserApiResponse?}</returns>
        public async System.Threading.Tasks.Task<IVerifyUserApiResponse?> VerifyUserOrDefaultAsync(string userId, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception, including a cancellation, becomes null here; the inner method has
            // already logged it and raised the error event.
            try
            {
                return await VerifyUserAsync(userId, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress the exception
            }
            return null;
        }

        /// <summary>
        /// Triggers to verify a user and sends out a verification email to the user
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <param name="userId"></param>
        /// <param name="xRequestId">A unique identifier identifying this request (a UUID, e.g. \&quot;0715ff88-0c86-492f-9d8a-79f3a381549b\&quot;). The id will be logged on the server side, so that users can send you the id in case they are facing performance issues at your application or see unexpected results. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IVerifyUserApiResponse</returns>
        public async System.Threading.Tasks.Task<IVerifyUserApiResponse> VerifyUserAsync(string userId, io.zaldatec.common.Client.Option<string?> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch can pass its path; the path is empty when
            // validation fails.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateVerifyUser(userId, xRequestId);

                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Only scheme, host and port come from BaseAddress; the absolute path below
                    // replaces any base path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/users/verify/{userId}";
                    // UriBuilder has already escaped the braces in Path, so the placeholder is
                    // matched as "%7BuserId%7D". For userId "x/y" the path becomes
                    // "/api/v2/users/verify/x%2Fy", which keeps the slash inside one segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BuserId%7D", System.Uri.EscapeDataString(userId.ToString()));

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    {
                        var tokenLocalVar = await OauthTokenProvider
                                .GetAsync("", cancellationToken)
                                .ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    var acceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] {
                        "application/json"
                    });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // This POST carries no body; the user id travels only in the path.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new VerifyUserApiResponse(LoggerFactory.CreateLogger<VerifyUserApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/users/verify/{userId}",  requestedAtLocalVar, _jsonSerializerOptions);

                        AfterVerifyUserDefaultImplementation(apiResponseLocalVar, userId, xRequestId);

                        Events.ExecuteOnVerifyUser(apiResponseLocalVar);

                        // On 429, every token used for this request starts its rate limit; the
                        // response is still returned normally.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Every failure, including validation and cancellation, is logged and raised as an
                // event before being rethrown unchanged.
                OnErrorVerifyUserDefaultImplementation(e, "/api/v2/users/verify/{userId}", uriBuilderLocalVar.Path, userId, xRequestId);
                Events.ExecuteOnErrorVerifyUser(e);
                throw;
            }
        }

        /// <summary>
        /// A Model for the CreateUserApiResponse
        /// </summary>
        public class CreateUserApiResponse : io.zaldatec.common.Client.ApiResponse, ICreateUserApiResponse
        {
#nullable disable

            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CreateUserApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the response.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt">The time the request was sent.</param>
            /// <param name="jsonSerializerOptions"></param>
            public CreateUserApiResponse(Microsoft.Extensions.Logging.ILogger<CreateUserApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// determines if Created
            /// </summary>
            public bool IsCreated => System.Net.HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Returns the data if Created, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.User? Created()
            {
                // The status is checked first, so calling this for another status never parses the
                // body. A body of JSON "null" returns null even on 201.
                if (!IsCreated)
                    return null;

                // Throws JsonException when the body is not valid JSON for User; TryCreated turns
                // this into false.
                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.User>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Created, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryCreated([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.User? result)
            {
                // result starts as null so that a failed parse leaves it null and the method
                // returns false.
                result = null;
                try
                {
                    result = Created();
                }
                catch (Exception e)
                {
                    // A parse failure is logged with the status code and swallowed; the caller
                    // sees only false.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Created);
                }

                // False covers three cases: a different status, a parse error, or a JSON "null"
                // body.
                return result != null;
            }

            /// <summary>
            /// determines if BadRequest
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data if BadRequest, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if BadRequest, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if Unauthorized, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                // 401 is parsed as BadCredentialsError, while the other error statuses use
                // ErrorMessage.
                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Unauthorized, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if Forbidden, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Forbidden, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }

            /// <summary>
            /// determines if UnprocessableContent
            /// </summary>
            public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data if UnprocessableContent, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if UnprocessableContent, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }

            /// <summary>
            /// determines if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data if InternalServerError, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if InternalServerError, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            /// <summary>
            /// Shared by all Try methods of this response; it only logs, so the Try methods never
            /// throw for bad JSON.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                System.Net.HttpStatusCode httpStatusCode)
            {
                // The status code is passed as a structured log value, so it can be filtered in
                // log sinks.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Model for the DeleteAuthorizedUserApiResponse
        /// </summary>
        public class DeleteAuthorizedUserApiResponse : io.zaldatec.common.Client.ApiResponse, IDeleteAuthorizedUserApiResponse
        {
#nullable disable

            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DeleteAuthorizedUserApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the response.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt">The time the request was sent.</param>
            /// <param name="jsonSerializerOptions"></param>
            public DeleteAuthorizedUserApiResponse(Microsoft.Extensions.Logging.ILogger<DeleteAuthorizedUserApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// determines if Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// determines if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if Unauthorized, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Unauthorized, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if Forbidden, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Forbidden, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Locked
            /// </summary>
            public bool IsLocked => System.Net.HttpStatusCode.Locked == StatusCode;

            /// <summary>
            /// Returns the data if Locked, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Locked()
            {
                // 423 Locked is read as ErrorMessage like the other error statuses.
                if (!IsLocked)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Locked, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryLocked([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Locked();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Locked);
                }

                return result != null;
            }

            /// <summary>
            /// determines if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data if InternalServerError, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if InternalServerError, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Model for the DeleteUnverifiedUserApiResponse
        /// </summary>
        public class DeleteUnverifiedUserApiResponse : io.zaldatec.common.Client.ApiResponse, IDeleteUnverifiedUserApiResponse
        {
#nullable disable

            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DeleteUnverifiedUserApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the response.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt">The time the request was sent.</param>
            /// <param name="jsonSerializerOptions"></param>
            public DeleteUnverifiedUserApiResponse(Microsoft.Extensions.Logging.ILogger<DeleteUnverifiedUserApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// determines if Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// determines if BadRequest
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data if BadRequest, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if BadRequest, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if Unauthorized, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Unauthorized, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if Forbidden, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Forbidden, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }

            /// <summary>
            /// determines if NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if NotFound, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if NotFound, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// determines if UnprocessableContent
            /// </summary>
            public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data if UnprocessableContent, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if UnprocessableContent, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }

            /// <summary>
            /// determines if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data if InternalServerError, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if InternalServerError, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Model for the EditAuthorizedUserApiResponse
        /// </summary>
        public class EditAuthorizedUserApiResponse : io.zaldatec.common.Client.ApiResponse, IEditAuthorizedUserApiResponse
        {
#nullable disable

            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<EditAuthorizedUserApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the response.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt">The time the request was sent.</param>
            /// <param name="jsonSerializerOptions"></param>
            public EditAuthorizedUserApiResponse(Microsoft.Extensions.Logging.ILogger<EditAuthorizedUserApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// determines if Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if Ok, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.User? Ok()
            {
                // Returns null for any status other than 200, and also for a JSON "null" body.
                if (!IsOk)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.User>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Ok, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.User? result)
            {
                // Starts as null so that a parse error ends in false.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False means another status, a parse error, or a null body.
                return result != null;
            }

            /// <summary>
            /// determines if BadRequest
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data if BadRequest, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if BadRequest, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if Unauthorized, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Unauthorized, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if Forbidden, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Forbidden, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }

            /// <summary>
            /// determines if UnprocessableContent
            /// </summary>
            public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data if UnprocessableContent, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if UnprocessableContent, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }

            /// <summary>
            /// determines if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data if InternalServerError, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if InternalServerError, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Model for the ExecutePasswordChangeApiResponse
        /// </summary>
        public class ExecutePasswordChangeApiResponse : io.zaldatec.common.Client.ApiResponse, IExecutePasswordChangeApiResponse
        {
#nullable disable

            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<ExecutePasswordChangeApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the response.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt">The time the request was sent.</param>
            /// <param name="jsonSerializerOptions"></param>
            public ExecutePasswordChangeApiResponse(Microsoft.Extensions.Logging.ILogger<ExecutePasswordChangeApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// determines if Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// determines if BadRequest
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data if BadRequest, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if BadRequest, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if Unauthorized, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Unauthorized, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if Forbidden, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Forbidden, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }

            /// <summary>
            /// determines if NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if NotFound, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if NotFound, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// determines if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data if InternalServerError, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if InternalServerError, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Model for the GetAuthorizedUserApiResponse
        /// </summary>
        public class GetAuthorizedUserApiResponse : io.zaldatec.common.Client.ApiResponse, IGetAuthorizedUserApiResponse
        {
#nullable disable

            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetAuthorizedUserApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the response.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt">The time the request was sent.</param>
            /// <param name="jsonSerializerOptions"></param>
            public GetAuthorizedUserApiResponse(Microsoft.Extensions.Logging.ILogger<GetAuthorizedUserApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// determines if Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if Ok, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.User? Ok()
            {
                if (!IsOk)
                    return null;

                // Throws on malformed JSON; TryOk logs that and returns false.
                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.User>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Ok, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.User? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if Unauthorized, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Unauthorized, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if Forbidden, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Forbidden, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }

            /// <summary>
            /// determines if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data if InternalServerError, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if InternalServerError, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Model for the GetVerificationStatusApiResponse
        /// </summary>
        public class GetVerificationStatusApiResponse : io.zaldatec.common.Client.ApiResponse, IGetVerificationStatusApiResponse
        {
#nullable disable

            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetVerificationStatusApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the response.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt">The time the request was sent.</param>
            /// <param name="jsonSerializerOptions"></param>
            public GetVerificationStatusApiResponse(Microsoft.Extensions.Logging.ILogger<GetVerificationStatusApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// determines if Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if Ok, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.VerificationStatusResource? Ok()
            {
                if (!IsOk)
                    return null;

                // Throws on malformed JSON; TryOk logs that and returns false.
                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.VerificationStatusResource>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Ok, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.VerificationStatusResource? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// determines if BadRequest
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data if BadRequest, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if BadRequest, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if Unauthorized, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Unauthorized, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if Forbidden, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Forbidden, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }

            /// <summary>
            /// determines if NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if NotFound, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if NotFound, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// determines if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data if InternalServerError, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if InternalServerError, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Model for the RequestPasswordChangeApiResponse
        /// </summary>
        public class RequestPasswordChangeApiResponse : io.zaldatec.common.Client.ApiResponse, IRequestPasswordChangeApiResponse
        {
#nullable disable

            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<RequestPasswordChangeApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the response.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt">The time the request was sent.</param>
            /// <param name="jsonSerializerOptions"></param>
            public RequestPasswordChangeApiResponse(Microsoft.Extensions.Logging.ILogger<RequestPasswordChangeApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// determines if Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if Ok, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.PasswordChangingResource? Ok()
            {
                if (!IsOk)
                    return null;

                // Throws on malformed JSON; TryOk logs that and returns false.
                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.PasswordChangingResource>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Ok, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.PasswordChangingResource? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// determines if BadRequest
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data if BadRequest, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if BadRequest, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if Unauthorized, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Unauthorized, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if Forbidden, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Forbidden, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }

            /// <summary>
            /// determines if NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if NotFound, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if NotFound, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// determines if UnprocessableContent
            /// </summary>
            public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data if UnprocessableContent, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if UnprocessableContent, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }

            /// <summary>
            /// determines if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data if InternalServerError, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if InternalServerError, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Model for the VerifyUserApiResponse
        /// </summary>
        public class VerifyUserApiResponse : io.zaldatec.common.Client.ApiResponse, IVerifyUserApiResponse
        {
#nullable disable

            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<VerifyUserApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the response.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt">The time the request was sent.</param>
            /// <param name="jsonSerializerOptions"></param>
            public VerifyUserApiResponse(Microsoft.Extensions.Logging.ILogger<VerifyUserApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// determines if Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// determines if BadRequest
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data if BadRequest, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if BadRequest, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if Unauthorized, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Unauthorized, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// determines if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if Forbidden, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if Forbidden, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }

            /// <summary>
            /// determines if NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if NotFound, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if NotFound, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// determines if UnprocessableContent
            /// </summary>
            public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data if UnprocessableContent, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if UnprocessableContent, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }

            /// <summary>
            /// determines if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data if InternalServerError, otherwise returns null
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions); 
            }

            /// <summary>
            /// Tries to return the data if InternalServerError, otherwise returns false
            /// </summary>
            /// <returns>(bool)</returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
