#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Authentication;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using Microsoft.Extensions.Logging;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a NotificationRulesApi
    /// </summary>
    public sealed class NotificationRulesApi : INotificationRulesApi
    {
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<NotificationRulesApi> Logger { get; }

        /// <summary>
        /// The HttpClient
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Provides the Notification Rules API native event handlers.
        /// </summary>
        public NotificationRulesApiEvents Events { get; }

        /// <summary>
        /// The token provider
        /// </summary>
        public TokenProvider<OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationRulesApi" /> class using Dependency Injection.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        /// <param name="httpClient">An instance of HttpClient.</param>
        /// <param name="jsonSerializerOptionsProvider">A configured instance of JsonSerializerOptionsProvider.</param>
        /// <param name="notificationRulesApiEvents">Events.</param>
        /// <param name="oauthTokenProvider">OauthTokenProvider.</param>
        public NotificationRulesApi(ILogger<NotificationRulesApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, NotificationRulesApiEvents notificationRulesApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
        {
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            Logger = LoggerFactory.CreateLogger<NotificationRulesApi>();
            HttpClient = httpClient;
            Events = notificationRulesApiEvents;
            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="notificationRuleParams"></param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void ValidateCreateNotificationRule(NotificationRuleParams notificationRuleParams, Option<string?> xRequestId)
        {
            // A null body is rejected before any request is built, so no token is fetched and no
            // request is sent for it.
            if (notificationRuleParams == null)
                throw new ArgumentNullException(nameof(notificationRuleParams));

            // An Option that is unset means the header is left off. An Option that is set to null
            // is rejected, so a header is never sent with an empty value.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="notificationRuleParams"></param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void AfterCreateNotificationRuleDefaultImplementation(ICreateNotificationRuleApiResponse apiResponseLocalVar, NotificationRuleParams notificationRuleParams, Option<string?> xRequestId)
        {
            // The elapsed time is DownloadedAt minus RequestedAt, taken in seconds. For example, a
            // send started at 12:00:00.250 with the body read at 12:00:01.000 logs 0.75.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="notificationRuleParams"></param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void OnErrorCreateNotificationRuleDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, NotificationRuleParams notificationRuleParams, Option<string?> xRequestId)
        {
            // This only logs. The caller still gets the exception, because the sending method
            // rethrows it.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Create a notification rule Create a notification rule for the authorized client.
        /// </summary>
        /// <param name="notificationRuleParams"></param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateNotificationRuleApiResponse</returns>
        public async Task<ICreateNotificationRuleApiResponse?> CreateNotificationRuleOrDefaultAsync(NotificationRuleParams notificationRuleParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Any exception is swallowed here and turned into a null result. That includes
            // validation failures, transport errors and cancellation, so a null cannot be told
            // apart from a failed request.
            try
            {
                return await CreateNotificationRuleAsync(notificationRuleParams, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
            return null;

        }

        /// <summary>
        /// Create a notification rule Create a notification rule for the authorized client.
        /// </summary>
        /// <param name="notificationRuleParams"></param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateNotificationRuleApiResponse</returns>
        public async Task<ICreateNotificationRuleApiResponse?> CreateNotificationRuleAsync(NotificationRuleParams notificationRuleParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // This is created outside the try block so the catch can still read its Path. The Path
            // stays empty if the failure happens before it is set.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try block, so an ArgumentNullException is also
                // logged, raised through the error event and rethrown.
                ValidateCreateNotificationRule(notificationRuleParams, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the host, port and scheme come from BaseAddress. Any path segment in
                    // BaseAddress is not kept, because Path is replaced with the absolute API path
                    // next.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = $"/api/v2/notificationRules";
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    // A body that is already a Stream is sent as is. Any other value is serialized
                    // to JSON with the shared serializer options.
                    httpRequestMessageLocalVar.Content = ((notificationRuleParams as object) as Stream) == null
                        ? (HttpContent)new StringContent(JsonSerializer.Serialize(notificationRuleParams, _jsonSerializerOptions))
                        : (HttpContent)new StreamContent((Stream)(notificationRuleParams as object));

                    // Every token attached to the request is collected here, so that a 429
                    // response can put each of them into rate limiting.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Each token is taken from the provider with an empty key and written into the
                    // request headers. Both fetches go through the same provider.
                    OAuthToken oAuthTokenLocalVar1 = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenLocalVar1);
                    oAuthTokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    OAuthToken oAuthTokenLocalVar2 = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenLocalVar2);
                    oAuthTokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    // Content-Type is set only when the request has content. A null selection
                    // leaves the default header from StringContent or StreamContent in place.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // The timestamp is taken in UTC just before sending. It is handed to the
                    // response as RequestedAt, which is the base for the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Disposing the response also disposes its content, so the body has to be read
                    // into a string inside this block.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is buffered as a string. The typed accessors on the
                        // response deserialize from this copy every time they are called.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The path template is passed in, not the resolved URI, so log entries and
                        // handlers see the route pattern.
                        CreateNotificationRuleApiResponse apiResponseLocalVar = new CreateNotificationRuleApiResponse(LoggerFactory.CreateLogger<CreateNotificationRuleApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/notificationRules", requestedAtLocalVar, _jsonSerializerOptions);

                        // The log entry is written before the event handlers run, so it appears
                        // even when a handler throws. In that case the catch block also logs the
                        // handler's exception and rethrows it.
                        AfterCreateNotificationRuleDefaultImplementation(apiResponseLocalVar, notificationRuleParams, xRequestId);

                        Events.ExecuteOnCreateNotificationRule(apiResponseLocalVar);

                        // A 429 response is still returned to the caller, not thrown. Its only
                        // side effect is that every token used for this request enters rate
                        // limiting.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The route template and the built path are both passed on. The built path is
                // empty if the failure came before the URI was assembled.
                OnErrorCreateNotificationRuleDefaultImplementation(e, "/api/v2/notificationRules", uriBuilderLocalVar.Path, notificationRuleParams, xRequestId);
                Events.ExecuteOnErrorCreateNotificationRule(e);
                // A bare throw keeps the original stack trace after the error has been logged and
                // the error event has run.
                throw;
            }
        }

        /// <summary>
        /// The response returned by Create a notification rule
        /// </summary>
        public class CreateNotificationRuleApiResponse : ApiResponse, ICreateNotificationRuleApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<CreateNotificationRuleApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="CreateNotificationRuleApiResponse" /> class.
            /// </summary>
            /// <param name="logger">An instance </param>
            /// <param name="httpRequestMessage">An instance </param>
            /// <param name="httpResponseMessage">An instance </param>
            /// <param name="rawContent">An instance </param>
            /// <param name="path">The formatted url path that was requested.</param>
            /// <param name="requestedAt">The DateTime representing the UTC time that the request was initiated.</param>
            /// <param name="jsonSerializerOptions">An instance </param>
            public CreateNotificationRuleApiResponse(ILogger<CreateNotificationRuleApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // This logger is used only to record deserialization failures in the Try
                // accessors.
                Logger = logger;
            }

            /// <summary>
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsCreated => System.Net.HttpStatusCode.Created == this.StatusCode;

            /// <summary>
            /// Created notification rule
            /// </summary>
            /// <returns></returns>
            public NotificationRule? Created()
            {
                // This returns null when the status is anything other than 201. It returns null
                // without trying to parse, so it cannot be used to inspect other bodies.
                if (!IsCreated)
                    return null;

                // The body is parsed again on every call. A body that is not valid for the type
                // throws, and a JSON null literal produces a null result.
                return System.Text.Json.JsonSerializer.Deserialize<NotificationRule>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Created notification rule
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryCreated([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out NotificationRule? result)
            {
                // The out value is cleared first, so it is null both when the status does not
                // match and when parsing fails.
                result = null;
                try
                {
                    result = Created();
                }
                catch (Exception e)
                {
                    // A parse failure is logged and swallowed. The method then returns false, the
                    // same as it does for a status mismatch.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Created);
                }
                // True only when the status matched and the body produced a non-null object, which
                // is what the NotNullWhen(true) contract promises.
                return result != null;
            }


            /// <summary>
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == this.StatusCode;

            /// <summary>
            /// Missing client credentials or basic auth header.  Possible error codes:  * MISSING_AUTH_DATA
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                // The body is parsed as ErrorMessage only when the status is 400. Otherwise null
                // is returned without parsing.
                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Missing client credentials or basic auth header.  Possible error codes:  * MISSING_AUTH_DATA
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    // Failures are logged with the status being read, so each log entry names the
                    // accessor that failed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }
                return result != null;
            }


            /// <summary>
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Invalid login credentials.  Possible error codes:  * BAD_CREDENTIALS * INVALID_PARAMETER
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                // A 401 body is read as BadCredentialsError, not ErrorMessage. Callers have to use
                // this type for this status.
                return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Invalid login credentials.  Possible error codes:  * BAD_CREDENTIALS * INVALID_PARAMETER
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BadCredentialsError? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == this.StatusCode;

            /// <summary>
            /// Forbidden issue. Please contact our support for assistance.  Possible error codes:  * ACCOUNT_NOT_VERIFIED * ACCESS_DENIED * PROJECT_REVOKED * USER_BLOCKED * USER_NOT_VERIFIED * PROJECT_DISABLED 
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Forbidden issue. Please contact our support for assistance.  Possible error codes:  * ACCOUNT_NOT_VERIFIED * ACCESS_DENIED * PROJECT_REVOKED * USER_BLOCKED * USER_NOT_VERIFIED * PROJECT_DISABLED 
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == this.StatusCode;

            /// <summary>
            /// Unprocessable Content Possible error codes: * ILLEGAL_EVENT_TYPE * ILLEGAL_ACTION_TYPE * ILLEGAL_RULE_TRIGGER_VALUE 
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                // IsUnprocessableContent compares against HttpStatusCode.UnprocessableEntity,
                // which is the same value, 422.
                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Unprocessable Content Possible error codes: * ILLEGAL_EVENT_TYPE * ILLEGAL_ACTION_TYPE * ILLEGAL_RULE_TRIGGER_VALUE 
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsLocked => System.Net.HttpStatusCode.Locked == this.StatusCode;

            /// <summary>
            /// This action might not be possible due to a technical issue on our side. We might take some time intervention to resolve the issue. Please wait and retry later.  Possible error codes:  * SERVICE_TEMPORARILY_UNAVAILABLE 
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Locked()
            {
                if (!IsLocked)
                    return null;

                // Locked is status 423. This accessor parses it as an ErrorMessage.
                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// This action might not be possible due to a technical issue on our side. We might take some time intervention to resolve the issue. Please wait and retry later.  Possible error codes:  * SERVICE_TEMPORARILY_UNAVAILABLE 
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryLocked([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Locked();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Locked);
                }
                return result != null;
            }


            /// <summary>
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == this.StatusCode;

            /// <summary>
            /// Technical issue on our side. Please contact our support for assistance.  Possible error codes:  * INTERNAL
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Technical issue on our side. Please contact our support for assistance.  Possible error codes:  * INTERNAL
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// The logger is shared by all the Try accessors on this response. The status code is
            /// written as a structured value.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="xHTTPMethodOverride">If you want to call DELETE and the HTTP client you use does not support using the DELETE HTTP method, you can use the POST HTTP method and pass POST instead of DELETE as this header field value. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void ValidateDeleteAllNotificationRules(Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            // Like xRequestId, an unset override means no X-HTTP-Method-Override header is sent,
            // and a set null is rejected.
            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="xHTTPMethodOverride">If you want to call DELETE and the HTTP client you use does not support using the DELETE HTTP method, you can use the POST HTTP method and pass POST instead of DELETE as this header field value. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void AfterDeleteAllNotificationRulesDefaultImplementation(IDeleteAllNotificationRulesApiResponse apiResponseLocalVar, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            // This uses the same duration formula as the other requests: DownloadedAt minus
            // RequestedAt, in seconds.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="xHTTPMethodOverride">If you want to call DELETE and the HTTP client you use does not support using the DELETE HTTP method, you can use the POST HTTP method and pass POST instead of DELETE as this header field value. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void OnErrorDeleteAllNotificationRulesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Delete all notification rules for authorized client Delete all notification rules for the authorized client.
        /// </summary>
        /// <param name="xHTTPMethodOverride">If you want to call DELETE and the HTTP client you use does not support using the DELETE HTTP method, you can use the POST HTTP method and pass POST instead of DELETE as this header field value. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteAllNotificationRulesApiResponse</returns>
        public async Task<IDeleteAllNotificationRulesApiResponse?> DeleteAllNotificationRulesOrDefaultAsync(Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Any failure, cancellation included, comes back as null here.
                return await DeleteAllNotificationRulesAsync(xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
            return null;

        }

        /// <summary>
        /// Delete all notification rules for authorized client Delete all notification rules for the authorized client.
        /// </summary>
        /// <param name="xHTTPMethodOverride">If you want to call DELETE and the HTTP client you use does not support using the DELETE HTTP method, you can use the POST HTTP method and pass POST instead of DELETE as this header field value. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteAllNotificationRulesApiResponse</returns>
        public async Task<IDeleteAllNotificationRulesApiResponse?> DeleteAllNotificationRulesAsync(Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateDeleteAllNotificationRules(xHTTPMethodOverride, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = $"/api/v2/notificationRules";
                    // The override header is sent as given, while the request method stays DELETE.
                    // The header value is passed through unchanged.
                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value, "o"));
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Two tokens are fetched and both are attached. Both are also rate-limited
                    // when a 429 comes back.
                    OAuthToken oAuthTokenLocalVar1 = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenLocalVar1);
                    oAuthTokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    OAuthToken oAuthTokenLocalVar2 = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenLocalVar2);
                    oAuthTokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    // This request has no body, so only Accept is set. No Content-Type is set
                    // here.
                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // DELETE without a body. Success is a 200 whose body lists the IDs that were
                    // removed.
                    httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is buffered before the response is disposed, so the accessors
                        // can still parse it afterward.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        DeleteAllNotificationRulesApiResponse apiResponseLocalVar = new DeleteAllNotificationRulesApiResponse(LoggerFactory.CreateLogger<DeleteAllNotificationRulesApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/notificationRules", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterDeleteAllNotificationRulesDefaultImplementation(apiResponseLocalVar, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnDeleteAllNotificationRules(apiResponseLocalVar);

                        // A 429 is returned as a normal response after all the tokens used have
                        // started rate limiting.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The route template is logged together with whatever path had been built before
                // the failure.
                OnErrorDeleteAllNotificationRulesDefaultImplementation(e, "/api/v2/notificationRules", uriBuilderLocalVar.Path, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorDeleteAllNotificationRules(e);
                throw;
            }
        }

        /// <summary>
        /// The response returned by Delete all notification rules for authorized client
        /// </summary>
        public class DeleteAllNotificationRulesApiResponse : ApiResponse, IDeleteAllNotificationRulesApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<DeleteAllNotificationRulesApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="DeleteAllNotificationRulesApiResponse" /> class.
            /// </summary>
            /// <param name="logger">An instance </param>
            /// <param name="httpRequestMessage">An instance </param>
            /// <param name="httpResponseMessage">An instance </param>
            /// <param name="rawContent">An instance </param>
            /// <param name="path">The formatted url path that was requested.</param>
            /// <param name="requestedAt">The DateTime representing the UTC time that the request was initiated.</param>
            /// <param name="jsonSerializerOptions">An instance </param>
            public DeleteAllNotificationRulesApiResponse(ILogger<DeleteAllNotificationRulesApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// IDs of deleted rules
            /// </summary>
            /// <returns></returns>
            public IdentifierList? Ok()
            {
                if (!IsOk)
                    return null;

                // On a 200 the body is parsed as IdentifierList. On any other status, null is
                // returned.
                return System.Text.Json.JsonSerializer.Deserialize<IdentifierList>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// IDs of deleted rules
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out IdentifierList? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // A bad 200 body is logged under the OK status, and the method returns false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                return result != null;
            }


            /// <summary>
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Invalid login credentials.  Possible error codes:  * BAD_CREDENTIALS * INVALID_PARAMETER
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Invalid login credentials.  Possible error codes:  * BAD_CREDENTIALS * INVALID_PARAMETER
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BadCredentialsError? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == this.StatusCode;

            /// <summary>
            /// Forbidden issue. Please contact our support for assistance.  Possible error codes:  * ACCESS_DENIED * PROJECT_DISABLED * PROJECT_REVOKED * USER_BLOCKED * USER_NOT_VERIFIED * ACCOUNT_NOT_VERIFIED 
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Forbidden issue. Please contact our support for assistance.  Possible error codes:  * ACCESS_DENIED * PROJECT_DISABLED * PROJECT_REVOKED * USER_BLOCKED * USER_NOT_VERIFIED * ACCOUNT_NOT_VERIFIED 
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsLocked => System.Net.HttpStatusCode.Locked == this.StatusCode;

            /// <summary>
            /// This action might not be possible due to a technical issue on our side. We might take some time intervention to resolve the issue. Please wait and retry later.  Possible error codes:  * SERVICE_TEMPORARILY_UNAVAILABLE 
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Locked()
            {
                if (!IsLocked)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// This action might not be possible due to a technical issue on our side. We might take some time intervention to resolve the issue. Please wait and retry later.  Possible error codes:  * SERVICE_TEMPORARILY_UNAVAILABLE 
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryLocked([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Locked();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Locked);
                }
                return result != null;
            }


            /// <summary>
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == this.StatusCode;

            /// <summary>
            /// Technical issue on our side. Please contact our support for assistance.  Possible error codes:  * INTERNAL
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Technical issue on our side. Please contact our support for assistance.  Possible error codes:  * INTERNAL
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// This logs deserialization failures for this response type only.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="xHTTPMethodOverride">If you want to call DELETE and the HTTP client you use does not support using the DELETE HTTP method, you can use the POST HTTP method and pass POST instead of DELETE as this header field value. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void ValidateDeleteNotificationRule(Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            // The same rule applies here: an unset Option omits the header, and a set null is
            // rejected.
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
        /// <param name="xHTTPMethodOverride">If you want to call DELETE and the HTTP client you use does not support using the DELETE HTTP method, you can use the POST HTTP method and pass POST instead of DELETE as this header field value. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void AfterDeleteNotificationRuleDefaultImplementation(IDeleteNotificationRuleApiResponse apiResponseLocalVar, long id, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            // Path is the template containing {id}, not the resolved ID.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="id"></param>
        /// <param name="xHTTPMethodOverride">If you want to call DELETE and the HTTP client you use does not support using the DELETE HTTP method, you can use the POST HTTP method and pass POST instead of DELETE as this header field value. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void OnErrorDeleteNotificationRuleDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Delete a notification rule Delete a notification rule (only for authorized client).
        /// </summary>
        /// <param name="id">Rule ID</param>
        /// <param name="xHTTPMethodOverride">If you want to call DELETE and the HTTP client you use does not support using the DELETE HTTP method, you can use the POST HTTP method and pass POST instead of DELETE as this header field value. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteNotificationRuleApiResponse</returns>
        public async Task<IDeleteNotificationRuleApiResponse?> DeleteNotificationRuleOrDefaultAsync(long id, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception, cancellation included, is turned into a null result.
                return await DeleteNotificationRuleAsync(id, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
            return null;

        }

        /// <summary>
        /// Delete a notification rule Delete a notification rule (only for authorized client).
        /// </summary>
        /// <param name="id">Rule ID</param>
        /// <param name="xHTTPMethodOverride">If you want to call DELETE and the HTTP client you use does not support using the DELETE HTTP method, you can use the POST HTTP method and pass POST instead of DELETE as this header field value. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteNotificationRuleApiResponse</returns>
        public async Task<IDeleteNotificationRuleApiResponse?> DeleteNotificationRuleAsync(long id, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // The long id is not validated. Zero or a negative value is sent as is, and the
                // server decides the outcome.
                ValidateDeleteNotificationRule(xHTTPMethodOverride, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The doubled braces in the interpolated string produce a literal {id}.
                    // UriBuilder stores it escaped as %7Bid%7D.
                    uriBuilderLocalVar.Path = $"/api/v2/notificationRules/{{id}}";
                    // The escaped placeholder is replaced with the ID. For example, id 42 becomes
                    // /api/v2/notificationRules/42, and -5 becomes /api/v2/notificationRules/-5.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", System.Uri.EscapeDataString(id.ToString()));
                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value, "o"));
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The tokens are attached after the URI is set and before the method is
                    // chosen. The order has no effect on the headers that end up on the request.
                    OAuthToken oAuthTokenLocalVar1 = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenLocalVar1);
                    oAuthTokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    OAuthToken oAuthTokenLocalVar2 = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenLocalVar2);
                    oAuthTokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // DELETE on a single rule. A 200 has no typed body accessor, only IsOk.
                    httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The template path is kept for logging, so entries for different IDs
                        // group under one route.
                        DeleteNotificationRuleApiResponse apiResponseLocalVar = new DeleteNotificationRuleApiResponse(LoggerFactory.CreateLogger<DeleteNotificationRuleApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/notificationRules/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterDeleteNotificationRuleDefaultImplementation(apiResponseLocalVar, id, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnDeleteNotificationRule(apiResponseLocalVar);

                        // On a 429, every token attached to this request is put into rate limiting
                        // before the response is returned.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error log receives the ID and the built path, which is empty if the failure
                // came before the URI was assembled.
                OnErrorDeleteNotificationRuleDefaultImplementation(e, "/api/v2/notificationRules/{id}", uriBuilderLocalVar.Path, id, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorDeleteNotificationRule(e);
                throw;
            }
        }

        /// <summary>
        /// The response returned by Delete a notification rule
        /// </summary>
        public class DeleteNotificationRuleApiResponse : ApiResponse, IDeleteNotificationRuleApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<DeleteNotificationRuleApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="DeleteNotificationRuleApiResponse" /> class.
            /// </summary>
            /// <param name="logger">An instance </param>
            /// <param name="httpRequestMessage">An instance </param>
            /// <param name="httpResponseMessage">An instance </param>
            /// <param name="rawContent">An instance </param>
            /// <param name="path">The formatted url path that was requested.</param>
            /// <param name="requestedAt">The DateTime representing the UTC time that the request was initiated.</param>
            /// <param name="jsonSerializerOptions">An instance </param>
            public DeleteNotificationRuleApiResponse(ILogger<DeleteNotificationRuleApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // This response class has an IsOk check but no method that parses a 200 body.
                Logger = logger;
            }

            /// <summary>
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == this.StatusCode;

            /// <summary>
            /// Missing client credentials or basic auth header.  Possible error codes:  * MISSING_AUTH_DATA
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                // The body is parsed as ErrorMessage only when the status is 400.
                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Missing client credentials or basic auth header.  Possible error codes:  * MISSING_AUTH_DATA
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Invalid login credentials.  Possible error codes:  * BAD_CREDENTIALS * INVALID_PARAMETER
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Invalid login credentials.  Possible error codes:  * BAD_CREDENTIALS * INVALID_PARAMETER
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BadCredentialsError? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == this.StatusCode;

            /// <summary>
            /// Forbidden issue. Please contact our support for assistance.  Possible error codes:  * ACCESS_DENIED * PROJECT_DISABLED * PROJECT_REVOKED * USER_BLOCKED * USER_NOT_VERIFIED * ACCOUNT_NOT_VERIFIED 
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Forbidden issue. Please contact our support for assistance.  Possible error codes:  * ACCESS_DENIED * PROJECT_DISABLED * PROJECT_REVOKED * USER_BLOCKED * USER_NOT_VERIFIED * ACCOUNT_NOT_VERIFIED 
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// Requested resource with the provided ID was not found.  Possible error codes:  * NOT_FOUND
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                // A 404 means no rule with this ID was found for the client. The body is parsed as
                // ErrorMessage.
                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Requested resource with the provided ID was not found.  Possible error codes:  * NOT_FOUND
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsLocked => System.Net.HttpStatusCode.Locked == this.StatusCode;

            /// <summary>
            /// This action might not be possible due to a technical issue on our side. We might take some time intervention to resolve the issue. Please wait and retry later.  Possible error codes:  * SERVICE_TEMPORARILY_UNAVAILABLE 
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Locked()
            {
                if (!IsLocked)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// This action might not be possible due to a technical issue on our side. We might take some time intervention to resolve the issue. Please wait and retry later.  Possible error codes:  * SERVICE_TEMPORARILY_UNAVAILABLE 
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryLocked([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Locked();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Locked);
                }
                return result != null;
            }


            /// <summary>
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == this.StatusCode;

            /// <summary>
            /// Technical issue on our side. Please contact our support for assistance.  Possible error codes:  * INTERNAL
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Technical issue on our side. Please contact our support for assistance.  Possible error codes:  * INTERNAL
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// This logs deserialization failures for this response type only.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="ids">Rule IDs by which to filter the results. If specified, all other parameters are  ignored. If not specified, you can provide other optional parameters to filter the  results. Note that filtering by triggerEvent is possible even if ids parameter is  specified. (optional)</param>
        /// <param name="triggerEvent">Filter result list by this trigger event (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void ValidateGetAndSearchAllNotificationRules(Option<List<long>?> ids, Option<string> triggerEvent, Option<string?> xRequestId)
        {
            // ids is an Option over a nullable list. A set null is rejected, and a set empty list
            // passes validation.
            if (ids.IsSet && ids.Value == null)
                throw new ArgumentNullException(nameof(ids));

            // triggerEvent is declared non-nullable, but a set null is still rejected at runtime.
            if (triggerEvent.IsSet && triggerEvent.Value == null)
                throw new ArgumentNullException(nameof(triggerEvent));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="ids">Rule IDs by which to filter the results. If specified, all other parameters are  ignored. If not specified, you can provide other optional parameters to filter the  results. Note that filtering by triggerEvent is possible even if ids parameter is  specified. (optional)</param>
        /// <param name="triggerEvent">Filter result list by this trigger event (optional)</param>
        /// <param name="includeDetails">Optional parameter with default value \&quot;false\&quot;.  When \&quot;true\&quot;, the response will contain a separate \&quot;includeDetailsObject\&quot; field in  which the IDs of included sub structures are resolved. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void AfterGetAndSearchAllNotificationRulesDefaultImplementation(IGetAndSearchAllNotificationRulesApiResponse apiResponseLocalVar, Option<List<long>?> ids, Option<string> triggerEvent, Option<bool> includeDetails, Option<string?> xRequestId)
        {
            // includeDetails takes no part in validation; it only affects the query string.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="ids">Rule IDs by which to filter the results. If specified, all other parameters are  ignored. If not specified, you can provide other optional parameters to filter the  results. Note that filtering by triggerEvent is possible even if ids parameter is  specified. (optional)</param>
        /// <param name="triggerEvent">Filter result list by this trigger event (optional)</param>
        /// <param name="includeDetails">Optional parameter with default value \&quot;false\&quot;.  When \&quot;true\&quot;, the response will contain a separate \&quot;includeDetailsObject\&quot; field in  which the IDs of included sub structures are resolved. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void OnErrorGetAndSearchAllNotificationRulesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<List<long>?> ids, Option<string> triggerEvent, Option<bool> includeDetails, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get and search all notification rules Get and search all notification rules for the authorized client.
        /// </summary>
        /// <param name="ids">Rule IDs by which to filter the results. If specified, all other parameters are  ignored. If not specified, you can provide other optional parameters to filter the  results. Note that filtering by triggerEvent is possible even if ids parameter is  specified. (optional)</param>
        /// <param name="triggerEvent">Filter result list by this trigger event (optional)</param>
        /// <param name="includeDetails">Optional parameter with default value \&quot;false\&quot;.  When \&quot;true\&quot;, the response will contain a separate \&quot;includeDetailsObject\&quot; field in  which the IDs of included sub structures are resolved. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAndSearchAllNotificationRulesApiResponse</returns>
        public async Task<IGetAndSearchAllNotificationRulesApiResponse?> GetAndSearchAllNotificationRulesOrDefaultAsync(Option<List<long>?> ids = default, Option<string> triggerEvent = default, Option<bool> includeDetails = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Failures, cancellation included, come back as null.
                return await GetAndSearchAllNotificationRulesAsync(ids, triggerEvent, includeDetails, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
            return null;

        }

        /// <summary>
        /// Get and search all notification rules Get and search all notification rules for the authorized client.
        /// </summary>
        /// <param name="ids">Rule IDs by which to filter the results. If specified, all other parameters are  ignored. If not specified, you can provide other optional parameters to filter the  results. Note that filtering by triggerEvent is possible even if ids parameter is  specified. (optional)</param>
        /// <param name="triggerEvent">Filter result list by this trigger event (optional)</param>
        /// <param name="includeDetails">Optional parameter with default value \&quot;false\&quot;.  When \&quot;true\&quot;, the response will contain a separate \&quot;includeDetailsObject\&quot; field in  which the IDs of included sub structures are resolved. (optional)</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAndSearchAllNotificationRulesApiResponse</returns>
        public async Task<IGetAndSearchAllNotificationRulesApiResponse?> GetAndSearchAllNotificationRulesAsync(Option<List<long>?> ids = default, Option<string> triggerEvent = default, Option<bool> includeDetails = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // includeDetails is a bool Option, so there is no null case to check.
                ValidateGetAndSearchAllNotificationRules(ids, triggerEvent, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = $"/api/v2/notificationRules";
                    // Parsing an empty string gives a writable collection whose ToString
                    // URL-encodes the keys and values.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // Only the parameters that are set are added. If none are set, the query is
                    // empty and the path alone is requested.
                    if (ids.IsSet)
                        parseQueryStringLocalVar["ids"] = ClientUtils.ParameterToString(ids.Value, "o");
                    if (triggerEvent.IsSet)
                        parseQueryStringLocalVar["triggerEvent"] = ClientUtils.ParameterToString(triggerEvent.Value, "o");
                    if (includeDetails.IsSet)
                        parseQueryStringLocalVar["includeDetails"] = ClientUtils.ParameterToString(includeDetails.Value, "o");

                    // Query must be assigned before the URI is read below, or the filters would be
                    // dropped.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    OAuthToken oAuthTokenLocalVar1 = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenLocalVar1);
                    oAuthTokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    OAuthToken oAuthTokenLocalVar2 = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenLocalVar2);
                    oAuthTokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // GET with the filters in the query string and no body.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The path template has no query string, so log entries do not include the
                        // filter values.
                        GetAndSearchAllNotificationRulesApiResponse apiResponseLocalVar = new GetAndSearchAllNotificationRulesApiResponse(LoggerFactory.CreateLogger<GetAndSearchAllNotificationRulesApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/notificationRules", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetAndSearchAllNotificationRulesDefaultImplementation(apiResponseLocalVar, ids, triggerEvent, includeDetails, xRequestId);

                        Events.ExecuteOnGetAndSearchAllNotificationRules(apiResponseLocalVar);

                        // On a 429, every token used for this request starts rate limiting.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error log receives the filter Options unchanged.
                OnErrorGetAndSearchAllNotificationRulesDefaultImplementation(e, "/api/v2/notificationRules", uriBuilderLocalVar.Path, ids, triggerEvent, includeDetails, xRequestId);
                Events.ExecuteOnErrorGetAndSearchAllNotificationRules(e);
                throw;
            }
        }

        /// <summary>
        /// The response returned by Get and search all notification rules
        /// </summary>
        public class GetAndSearchAllNotificationRulesApiResponse : ApiResponse, IGetAndSearchAllNotificationRulesApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<GetAndSearchAllNotificationRulesApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="GetAndSearchAllNotificationRulesApiResponse" /> class.
            /// </summary>
            /// <param name="logger">An instance </param>
            /// <param name="httpRequestMessage">An instance </param>
            /// <param name="httpResponseMessage">An instance </param>
            /// <param name="rawContent">An instance </param>
            /// <param name="path">The formatted url path that was requested.</param>
            /// <param name="requestedAt">The DateTime representing the UTC time that the request was initiated.</param>
            /// <param name="jsonSerializerOptions">An instance </param>
            public GetAndSearchAllNotificationRulesApiResponse(ILogger<GetAndSearchAllNotificationRulesApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// List of notification rules 
            /// </summary>
            /// <returns></returns>
            public NotificationRuleList? Ok()
            {
                if (!IsOk)
                    return null;

                // A 200 body is parsed as NotificationRuleList.
                return System.Text.Json.JsonSerializer.Deserialize<NotificationRuleList>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// List of notification rules 
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out NotificationRuleList? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == this.StatusCode;

            /// <summary>
            /// Possible error codes:  * BAD_REQUEST 
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                // This status is parsed as ErrorMessage.
                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Possible error codes:  * BAD_REQUEST 
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Invalid login credentials.  Possible error codes:  * BAD_CREDENTIALS * INVALID_PARAMETER
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Invalid login credentials.  Possible error codes:  * BAD_CREDENTIALS * INVALID_PARAMETER
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BadCredentialsError? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == this.StatusCode;

            /// <summary>
            /// Forbidden issue. Please contact our support for assistance.  Possible error codes:  * ACCESS_DENIED * PROJECT_DISABLED * PROJECT_REVOKED * USER_BLOCKED * USER_NOT_VERIFIED * ACCOUNT_NOT_VERIFIED 
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Forbidden issue. Please contact our support for assistance.  Possible error codes:  * ACCESS_DENIED * PROJECT_DISABLED * PROJECT_REVOKED * USER_BLOCKED * USER_NOT_VERIFIED * ACCOUNT_NOT_VERIFIED 
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == this.StatusCode;

            /// <summary>
            /// Technical issue on our side. Please contact our support for assistance.  Possible error codes:  * INTERNAL
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Technical issue on our side. Please contact our support for assistance.  Possible error codes:  * INTERNAL
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// This logs deserialization failures for this response type only.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void ValidateGetNotificationRule(Option<string?> xRequestId)
        {
            // id is a long and has no null case, so only the request ID is checked.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="id"></param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void AfterGetNotificationRuleDefaultImplementation(IGetNotificationRuleApiResponse apiResponseLocalVar, long id, Option<string?> xRequestId)
        {
            // Path is the template containing {id}.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="id"></param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <returns></returns>
        private void OnErrorGetNotificationRuleDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get a notification rule Get a notification rule (only for authorized client).
        /// </summary>
        /// <param name="id">Rule ID</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetNotificationRuleApiResponse</returns>
        public async Task<IGetNotificationRuleApiResponse?> GetNotificationRuleOrDefaultAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Failures, cancellation included, come back as null.
                return await GetNotificationRuleAsync(id, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
            return null;

        }

        /// <summary>
        /// Get a notification rule Get a notification rule (only for authorized client).
        /// </summary>
        /// <param name="id">Rule ID</param>
        /// <param name="xRequestId">This HTTP header field enables you to specify your chosen UUID (please use  UUID v4, see https://de.wikipedia.org/wiki/Universally_Unique_Identifier). zaldaTec will  include this UUID in our request log for this request. If you don&#x27;t present this header  field, zaldaTec will automatically generate a unique ID, and return it in the  response header.  This provides the ability to explicitly trace this request back in the logs.  Please do this if you need to request assistance from zaldaTec support, so that  the incident can be analyzed in detail. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetNotificationRuleApiResponse</returns>
        public async Task<IGetNotificationRuleApiResponse?> GetNotificationRuleAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetNotificationRule(xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The literal {id} is stored escaped as %7Bid%7D, which the next line
                    // replaces.
                    uriBuilderLocalVar.Path = $"/api/v2/notificationRules/{{id}}";
                    // For example, id 7 gives /api/v2/notificationRules/7.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", System.Uri.EscapeDataString(id.ToString()));
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    OAuthToken oAuthTokenLocalVar1 = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenLocalVar1);
                    oAuthTokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    OAuthToken oAuthTokenLocalVar2 = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenLocalVar2);
                    oAuthTokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // GET with no body. Only Accept and the token headers are set.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        GetNotificationRuleApiResponse apiResponseLocalVar = new GetNotificationRuleApiResponse(LoggerFactory.CreateLogger<GetNotificationRuleApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/notificationRules/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetNotificationRuleDefaultImplementation(apiResponseLocalVar, id, xRequestId);

                        Events.ExecuteOnGetNotificationRule(apiResponseLocalVar);

                        // On a 429, both tokens attached to this request start rate limiting.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error log receives the template, the built path and the ID.
                OnErrorGetNotificationRuleDefaultImplementation(e, "/api/v2/notificationRules/{id}", uriBuilderLocalVar.Path, id, xRequestId);
                Events.ExecuteOnErrorGetNotificationRule(e);
                throw;
            }
        }

        /// <summary>
        /// The response returned by Get a notification rule
        /// </summary>
        public class GetNotificationRuleApiResponse : ApiResponse, IGetNotificationRuleApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<GetNotificationRuleApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="GetNotificationRuleApiResponse" /> class.
            /// </summary>
            /// <param name="logger">An instance </param>
            /// <param name="httpRequestMessage">An instance </param>
            /// <param name="httpResponseMessage">An instance </param>
            /// <param name="rawContent">An instance </param>
            /// <param name="path">The formatted url path that was requested.</param>
            /// <param name="requestedAt">The DateTime representing the UTC time that the request was initiated.</param>
            /// <param name="jsonSerializerOptions">An instance </param>
            public GetNotificationRuleApiResponse(ILogger<GetNotificationRuleApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Notification rule
            /// </summary>
            /// <returns></returns>
            public NotificationRule? Ok()
            {
                if (!IsOk)
                    return null;

                // A 200 body is parsed as a single NotificationRule.
                return System.Text.Json.JsonSerializer.Deserialize<NotificationRule>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Notification rule
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out NotificationRule? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == this.StatusCode;

            /// <summary>
            /// Requested resource with the provided ID was not found. Possible error codes:  * NOT_FOUND 
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                // A 400 body is also parsed as ErrorMessage, with the same shape as the 404 body.
                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Requested resource with the provided ID was not found. Possible error codes:  * NOT_FOUND 
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Invalid login credentials.  Possible error codes:  * BAD_CREDENTIALS * INVALID_PARAMETER
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Invalid login credentials.  Possible error codes:  * BAD_CREDENTIALS * INVALID_PARAMETER
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BadCredentialsError? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == this.StatusCode;

            /// <summary>
            /// Forbidden issue. Please contact our support for assistance.  Possible error codes:  * ACCESS_DENIED * PROJECT_DISABLED * PROJECT_REVOKED * USER_BLOCKED * USER_NOT_VERIFIED * ACCOUNT_NOT_VERIFIED 
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Forbidden issue. Please contact our support for assistance.  Possible error codes:  * ACCESS_DENIED * PROJECT_DISABLED * PROJECT_REVOKED * USER_BLOCKED * USER_NOT_VERIFIED * ACCOUNT_NOT_VERIFIED 
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// Requested resource with the provided ID was not found. Possible error codes:  * NOT_FOUND 
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                // A 404 body is parsed as ErrorMessage.
                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Requested resource with the provided ID was not found. Possible error codes:  * NOT_FOUND 
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// Evaluates if it has a feasible response status
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == this.StatusCode;

            /// <summary>
            /// Technical issue on our side. Please contact our support for assistance.  Possible error codes:  * INTERNAL
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(this.RawContent, this._jsonSerializerOptions);

            }

            /// <summary>
            /// Technical issue on our side. Please contact our support for assistance.  Possible error codes:  * INTERNAL
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ErrorMessage? result)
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
            /// This logs deserialization failures for this response type only.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

    }
}
