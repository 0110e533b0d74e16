/*
 * Calls four web-form endpoints of a remote HTTP API: cancel (POST), delete, fetch one, and list
 * one page. Each *Async method checks its arguments and builds the URI from HttpClient.BaseAddress
 * plus a fixed route. It attaches an OAuth token and a JSON Accept header, sends the request, and
 * reads the whole body into a string. It wraps that string in a per-endpoint response class, logs
 * the timing, raises the matching event on Events, and marks the token as rate limited on a 429.
 * Failures are logged, raised as error events and rethrown; the *OrDefaultAsync twins turn them
 * into null. Response classes parse the stored body only when asked, and only if the status
 * matches.
 */
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Microsoft.Extensions.Logging;

using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;
using io.zaldatec.web_form_20.Client;
using io.zaldatec.web_form_20.Model;

namespace io.zaldatec.web_form_20.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class WebFormsApi : IWebFormsApi
    {
        /// <summary>
        /// Serializer options captured once in the constructor and handed to every response object
        /// built here, so every later body parse uses the same settings.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// A factory for creating <see cref="ILogger"/> objects.
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// Logs messages.
        /// </summary>
        public ILogger<WebFormsApi> Logger { get; }

        /// <summary>
        /// The <see cref="HttpClient" />.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Provides a collection of <see cref="WebFormsApi"/> events.
        /// </summary>
        public WebFormsApiEvents Events { get; }

        /// <summary>
        /// A token provider for OAuth.
        /// </summary>
        public TokenProvider<OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WebFormsApi"/> class.
        /// </summary>
        /// <param name="logger">A <see cref="ILogger"/> object representing the <see cref="WebFormsApi"/>.</param>
        /// <param name="loggerFactory">The <see cref="ILoggerFactory"/>.</param>
        /// <param name="httpClient">The <see cref="System.Net.Http.HttpClient" />.</param>
        /// <param name="jsonSerializerOptionsProvider">The JsonSerializerOptions provider.</param>
        /// <param name="webFormsApiEvents">The events associated with this instance of the service.</param>
        /// <param name="oauthTokenProvider">A token provider for OAuth.</param>
        public WebFormsApi(ILogger<WebFormsApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, WebFormsApiEvents webFormsApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
        {
            // Only the Options reference is read here; the provider is not kept, so this instance
            // keeps using the object it held at construction.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            Logger = loggerFactory.CreateLogger<WebFormsApi>();
            HttpClient = httpClient;
            Events = webFormsApiEvents;
            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// The only argument check before the cancel request is that a null id throws
        /// ArgumentNullException. That exception is raised inside CancelWebFormAsync's try, so it
        /// is logged, published as an error event and rethrown. An empty id passes and yields the
        /// path /api/webForms//cancel.
        /// </summary>
        private void ValidateCancelWebForm(string id)
        {
            if (id == null)
                throw new ArgumentNullException(nameof(id));
        }

        /// <summary>
        /// Runs after every cancel response, whatever its status. Message templates fill
        /// placeholders by position, so the three arguments go to the three holes in order: elapsed
        /// seconds, status code, route. For example, RequestedAt 10:00:00.000 and DownloadedAt
        /// 10:00:00.250 log 0.25 in a left-aligned column nine characters wide.
        /// </summary>
        private void AfterCancelWebFormDefaultImplementation(ICancelWebFormApiResponse apiResponseLocalVar, string id)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Called from CancelWebFormAsync's catch block before the error event is raised. It writes
        /// the exception at error level with a fixed message, so its stack trace reaches the log
        /// even if no error handler is subscribed.
        /// </summary>
        private void OnErrorCancelWebFormDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string id)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<ICancelWebFormApiResponse?> CancelWebFormOrDefaultAsync(string id, CancellationToken cancellationToken = default)
        {
            // For callers that prefer a null over an exception. Any failure, whether validation, a
            // missing base address, transport or cancellation, becomes null. By then the inner
            // method has already logged it and raised the error event.
            try
            {
                return await CancelWebFormAsync(id, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // The null gives no cause. A caller that needs to tell a cancelled call from a
                // network error must use CancelWebFormAsync and catch the exception itself.
                return null;
            }
        }

        /// <inheritdoc />
        public async Task<ICancelWebFormApiResponse> CancelWebFormAsync(string id, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can still hand its Path to the error
            // hook. If the failure comes before the path is assigned, that value is the builder's
            // default "/".
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation sits inside the try on purpose: a null id then goes through the same
                // logging, error event and rethrow as a network failure.
                ValidateCancelWebForm(id);

                // The request message lives until this block ends, which is after the response has
                // been wrapped. The wrapper receives the request object, and it is disposed once
                // the method returns.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host and port are copied from BaseAddress. The path is assigned
                    // outright below, so a path prefix in the base address is not kept. A null
                    // BaseAddress throws here and is handled by the catch.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Setting UriBuilder.Path escapes the braces, so the template is stored as
                    // /api/webForms/%7Bid%7D/cancel. That is why the next line searches for the
                    // escaped placeholder and not for {id}.
                    uriBuilderLocalVar.Path = "/api/webForms/{id}/cancel";
                    // Uri.EscapeDataString encodes reserved characters, turning '/' into %2F and
                    // '?' into %3F. The id therefore stays a single path segment and cannot add
                    // segments or start a query.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    // Records every token attached to this request, so that a 429 reply can put
                    // each of them into rate limiting after the response arrives.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The builder's URI is read at this point. Changes made to uriBuilderLocalVar
                    // after this line would not reach the request, apart from what the catch block
                    // reads from it.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The provider call honours the cancellation token, so a cancelled caller can
                    // stop here before anything is sent. The token is then stored for the
                    // rate-limit step and applied to the request with UseInHeader.
                    var tokenOAuthLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add((TokenBase)tokenOAuthLocalVar);
                    tokenOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // ClientUtils picks the media type to advertise from the list. A null answer
                    // leaves the request without an Accept header instead of adding an empty one.
                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept([
                        "application/json"
                    ]);
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // Cancel is sent as a POST with no content; only the id in the path identifies
                    // the form.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    // UTC time taken just before sending. It is the start point of the elapsed
                    // time that the after-hook computes against the response's DownloadedAt.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // HttpClient.SendAsync does not throw for 4xx or 5xx statuses, so those
                    // replies are wrapped and returned like a 200. Only transport errors, timeouts
                    // and cancellation reach the catch.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read in full while the response is still open. The response
                        // message is disposed when this block exits, so the wrapper keeps the
                        // text, not the stream.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The route template is passed as the path, not the built path. Logs and
                        // events therefore show /api/webForms/{id}/cancel for every id.
                        var apiResponseLocalVar = new CancelWebFormApiResponse(LoggerFactory.CreateLogger<CancelWebFormApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/webForms/{id}/cancel", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging comes before the event. If an event handler throws, the log line
                        // has already been written, and the call then drops into the catch, so the
                        // caller gets the exception instead of the response.
                        AfterCancelWebFormDefaultImplementation(apiResponseLocalVar, id);

                        // Subscribers are told about every completed response, including error
                        // statuses and 429, before the caller receives it.
                        Events.ExecuteOnCancelWebForm(apiResponseLocalVar);

                        // A 429 reply starts rate limiting on each token used for this call. The
                        // response itself is still returned unchanged, so the caller decides
                        // whether to retry.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(var tokenLocalVar in tokenBaseLocalVars)
                                tokenLocalVar.BeginRateLimit();
                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error hook receives the route template and the path built so far. The
                // exception is then published on the error event, and the bare throw rethrows it
                // with its original stack trace.
                OnErrorCancelWebFormDefaultImplementation(e, "/api/webForms/{id}/cancel", uriBuilderLocalVar.Path, id);
                Events.ExecuteOnErrorCancelWebForm(e);
                throw;
            }
        }

        /// <summary>
        /// A Cancel WebForm API response
        /// </summary>
        public class CancelWebFormApiResponse : ApiResponse, ICancelWebFormApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CancelWebFormApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="CancelWebFormApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CancelWebFormApiResponse(Microsoft.Extensions.Logging.ILogger<CancelWebFormApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // This logger is used only when one of the Try accessors below fails to
                // deserialize. Request, response, body, path and timing are all passed to the
                // ApiResponse base.
                Logger = logger;
            }
            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the response is 200 (OK)
            /// </summary>
            /// <returns></returns>
            public WebForm? Ok()
            {
                // The body is parsed only for a 200. Any other status returns null at once without
                // reading RawContent.
                if (!IsOk)
                    return null;

                // Deserializes RawContent on every call, with no caching. A body that is the JSON
                // literal null returns null, and malformed JSON throws a JsonException straight
                // out of this method.
                return System.Text.Json.JsonSerializer.Deserialize<WebForm?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 200 (OK) was returned.
            /// </summary>
            /// <param name="result">The <see cref="WebForm"/></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out WebForm? result)
            {
                // Assigned first so that the out parameter is set on every path, including the one
                // through the catch block.
                result = null;

                try
                {
                    // Ok returns null for a non-200 status. That case reaches the final check as
                    // false without anything being logged.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // A parse failure is logged with the status it was parsed for and then
                    // swallowed. The caller sees only false, the same as for a different status.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only when the status is 200 and the body parsed to a non-null WebForm,
                // which matches the NotNullWhen(true) promise on result.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if the response is 401 (Unauthorized)
            /// </summary>
            /// <returns></returns>
            public Error? Unauthorized()
            {
                // A 401 body is read as the shared Error model; every other status gives null.
                if (!IsUnauthorized)
                    return null;

                // Like Ok, this parses fresh on each call and lets a JsonException escape; only
                // TryUnauthorized catches it.
                return System.Text.Json.JsonSerializer.Deserialize<Error?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 401 (Unauthorized) was returned.
            /// </summary>
            /// <param name="result">The <see cref="Error"/></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Error? result)
            {
                // Starts null so that a 401 whose body fails to parse still leaves result assigned
                // when false is returned.
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // Logged against 401 so the log shows which expected shape failed to parse.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // For example, a 401 whose body is {} parses to a non-null Error and gives true,
                // while a body of null gives false.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 403 Forbidden.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if the response is 403 (Forbidden)
            /// </summary>
            /// <returns></returns>
            public Error? Forbidden()
            {
                // 403 Forbidden is checked by exact status match; a 401 reply makes this return
                // null, not the Unauthorized error.
                if (!IsForbidden)
                    return null;

                // The 403 body uses the same Error model as 401, so callers tell the two apart by
                // status, not by shape.
                return System.Text.Json.JsonSerializer.Deserialize<Error?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 403 (Forbidden) was returned.
            /// </summary>
            /// <param name="result">The <see cref="Error"/></param>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out Error? result)
            {
                // Preset so the out value is defined even when Forbidden throws during parsing.
                result = null;

                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
                    // The parse failure is logged, not rethrown, so TryForbidden never throws
                    // because of the body.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }

                // False covers three cases: another status, a body of JSON null, or a parse error.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if the response is 404 (NotFound)
            /// </summary>
            /// <returns></returns>
            public Error? NotFound()
            {
                // Only a 404 reaches the parse; for cancel this reports that no form matched the
                // id.
                if (!IsNotFound)
                    return null;

                // Parsed with the same options used for every other status of this response.
                return System.Text.Json.JsonSerializer.Deserialize<Error?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 404 (NotFound) was returned.
            /// </summary>
            /// <param name="result">The <see cref="Error"/></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Error? result)
            {
                // Reset first so the out value never carries anything over from an earlier call.
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // A 404 body that is not valid JSON, an empty string for instance, lands here
                    // and is logged with status 404.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                // True only for a 404 whose body parsed to a non-null Error.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 422 Unprocessable Content.
            /// </summary>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data if the response is 422 (UnprocessableContent)
            /// </summary>
            /// <returns></returns>
            public Error? UnprocessableContent()
            {
                // 422 is tested through HttpStatusCode.UnprocessableEntity, the enum's name for
                // that code; the accessor keeps the newer name UnprocessableContent.
                if (!IsUnprocessableContent)
                    return null;

                // A 422 body is parsed as Error, the same model as the 401, 403 and 404 replies.
                return System.Text.Json.JsonSerializer.Deserialize<Error?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 422 (UnprocessableContent) was returned.
            /// </summary>
            /// <param name="result">The <see cref="Error"/></param>
            /// <returns></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out Error? result)
            {
                // Preset to null so a failed 422 parse still returns a defined out value.
                result = null;

                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception e)
                {
                    // The status passed is UnprocessableEntity, so the log shows the enum name for
                    // 422.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.UnprocessableEntity);
                }

                // Same rule as the other Try accessors: true needs both the matching status and a
                // non-null parse.
                return result != null;
            }
            /// <summary>
            /// Called when a <see cref="System.Text.Json.JsonException" /> occurs during deserialization of the response.
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Structured log entry. The status fills the {code} property, and the exception is
                // attached so its stack trace and message are kept.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Same guard as for cancel: a null id throws inside DeleteWebFormAsync's try and goes
        /// through the error hook, while an empty id becomes /api/webForms/.
        /// </summary>
        private void ValidateDeleteWebForm(string id)
        {
            if (id == null)
                throw new ArgumentNullException(nameof(id));
        }

        /// <summary>
        /// Logs elapsed seconds, status and route template after each delete reply, filling the
        /// three placeholders in argument order.
        /// </summary>
        private void AfterDeleteWebFormDefaultImplementation(IDeleteWebFormApiResponse apiResponseLocalVar, string id)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Runs in DeleteWebFormAsync's catch block, ahead of the error event and the rethrow.
        /// </summary>
        private void OnErrorDeleteWebFormDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string id)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IDeleteWebFormApiResponse?> DeleteWebFormOrDefaultAsync(string id, CancellationToken cancellationToken = default)
        {
            // Every exception from DeleteWebFormAsync, cancellation included, is turned into a
            // null result.
            try
            {
                return await DeleteWebFormAsync(id, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // The error has already been logged and published by the inner call, so nothing is
                // reported here.
                return null;
            }
        }

        /// <inheritdoc />
        public async Task<IDeleteWebFormApiResponse> DeleteWebFormAsync(string id, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the catch block can report the path reached before a
            // failure, or "/" if none was set.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Checked inside the try so argument errors share the logging and event path of
                // network errors.
                ValidateDeleteWebForm(id);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Scheme, host and port come from BaseAddress, and the path below replaces any
                    // path it had. A null BaseAddress throws and is caught.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Delete and fetch use the same route and differ only in HTTP method.
                    // UriBuilder stores the braces here as %7B and %7D.
                    uriBuilderLocalVar.Path = "/api/webForms/{id}";
                    // The escaped id replaces the escaped placeholder; for example, id "a/b"
                    // becomes the single segment a%2Fb.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    // Holds the tokens used, so a 429 can start rate limiting on each of them.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token fetch can be cancelled through the same token as the send. The
                    // token is then recorded and applied to the request headers.
                    var tokenOAuthLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add((TokenBase)tokenOAuthLocalVar);
                    tokenOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // A null choice from ClientUtils leaves the Accept header off entirely.
                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept([
                        "application/json"
                    ]);
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // Sent as DELETE with no content.
                    httpRequestMessageLocalVar.Method = HttpMethod.Delete;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Non-success statuses come back as responses, not exceptions, and are wrapped
                    // below.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // Read fully before the response message is disposed at the end of this
                        // block.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The route template, not the concrete path, is stored as the response
                        // path.
                        var apiResponseLocalVar = new DeleteWebFormApiResponse(LoggerFactory.CreateLogger<DeleteWebFormApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/webForms/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logged before the event, so a throwing handler still leaves a log line
                        // before the call fails.
                        AfterDeleteWebFormDefaultImplementation(apiResponseLocalVar, id);

                        // Handlers run for every status, before the caller gets the response.
                        Events.ExecuteOnDeleteWebForm(apiResponseLocalVar);

                        // On 429 each token used is put into rate limiting, and the response is
                        // still returned.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(var tokenLocalVar in tokenBaseLocalVars)
                                tokenLocalVar.BeginRateLimit();
                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the route and partial path, raises the error event, then rethrows
                // keeping the stack trace.
                OnErrorDeleteWebFormDefaultImplementation(e, "/api/webForms/{id}", uriBuilderLocalVar.Path, id);
                Events.ExecuteOnErrorDeleteWebForm(e);
                throw;
            }
        }

        /// <summary>
        /// A Delete WebForm API response
        /// </summary>
        public class DeleteWebFormApiResponse : ApiResponse, IDeleteWebFormApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DeleteWebFormApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="DeleteWebFormApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DeleteWebFormApiResponse(Microsoft.Extensions.Logging.ILogger<DeleteWebFormApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Delete replies expose IsOk but no 200 body accessor. Only the 401, 403 and 404
                // bodies can be parsed, each as Error.
                Logger = logger;
            }
            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if the response is 401 (Unauthorized)
            /// </summary>
            /// <returns></returns>
            public Error? Unauthorized()
            {
                // Returns null unless the status is exactly 401.
                if (!IsUnauthorized)
                    return null;

                // Parses on each call; a JsonException escapes here and is caught only by
                // TryUnauthorized.
                return System.Text.Json.JsonSerializer.Deserialize<Error?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 401 (Unauthorized) was returned.
            /// </summary>
            /// <param name="result">The <see cref="Error"/></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Error? result)
            {
                // Preset so the out value is defined when parsing throws.
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // The parse error is logged under 401 and then swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // True only for a 401 whose body parsed to a non-null Error.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 403 Forbidden.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if the response is 403 (Forbidden)
            /// </summary>
            /// <returns></returns>
            public Error? Forbidden()
            {
                // Only a 403 is parsed; any other status gives null.
                if (!IsForbidden)
                    return null;

                // The 403 body uses the same Error shape as the 401 one.
                return System.Text.Json.JsonSerializer.Deserialize<Error?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 403 (Forbidden) was returned.
            /// </summary>
            /// <param name="result">The <see cref="Error"/></param>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out Error? result)
            {
                result = null;

                try
                {
                    // Forbidden gives null for a non-403 status, so that path returns false
                    // without logging.
                    result = Forbidden();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }

                // False means another status, a null body or a logged parse failure.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if the response is 404 (NotFound)
            /// </summary>
            /// <returns></returns>
            public Error? NotFound()
            {
                // A 404 here means the delete found no form for the id.
                if (!IsNotFound)
                    return null;

                // Parsed fresh with the stored serializer options each time it is called.
                return System.Text.Json.JsonSerializer.Deserialize<Error?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 404 (NotFound) was returned.
            /// </summary>
            /// <param name="result">The <see cref="Error"/></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Error? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Logged with status 404 and swallowed, so TryNotFound never throws on a bad
                    // body.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                // True only for a 404 with a non-null parsed Error.
                return result != null;
            }
            /// <summary>
            /// Called when a <see cref="System.Text.Json.JsonException" /> occurs during deserialization of the response.
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Writes the exception and the {code} status at error level for the Try accessors
                // of the delete response.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Null check for the fetch call. It throws inside GetWebFormAsync's try, so the error hook
        /// and error event both see it.
        /// </summary>
        private void ValidateGetWebForm(string id)
        {
            if (id == null)
                throw new ArgumentNullException(nameof(id));
        }

        /// <summary>
        /// Logs elapsed seconds, status and route template for each fetch, filling the placeholders
        /// in argument order.
        /// </summary>
        private void AfterGetWebFormDefaultImplementation(IGetWebFormApiResponse apiResponseLocalVar, string id)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception from GetWebFormAsync before the error event is raised and the
        /// exception rethrown.
        /// </summary>
        private void OnErrorGetWebFormDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string id)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IGetWebFormApiResponse?> GetWebFormOrDefaultAsync(string id, CancellationToken cancellationToken = default)
        {
            // Calls GetWebFormAsync and maps any exception, cancellation included, to null.
            try
            {
                return await GetWebFormAsync(id, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // No cause is kept; callers that need one should call GetWebFormAsync directly.
                return null;
            }
        }

        /// <inheritdoc />
        public async Task<IGetWebFormApiResponse> GetWebFormAsync(string id, CancellationToken cancellationToken = default)
        {
            // Outside the try so the catch can still read its Path, which is "/" if the failure
            // came first.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // A null id fails here and goes through the same catch as a transport error.
                ValidateGetWebForm(id);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host and port are taken from BaseAddress; a null BaseAddress
                    // throws into the catch.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Same route as delete; the HTTP method below is what makes this a fetch.
                    uriBuilderLocalVar.Path = "/api/webForms/{id}";
                    // The escaped braces are swapped for the escaped id, so reserved characters in
                    // the id stay inside one segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    // Tokens used for this request, kept so that a 429 can start rate limiting on
                    // them.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Fetched with the caller's cancellation token, then applied to the request
                    // headers.
                    var tokenOAuthLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add((TokenBase)tokenOAuthLocalVar);
                    tokenOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // JSON is the only type offered, and a null choice means no Accept header is
                    // sent.
                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept([
                        "application/json"
                    ]);
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // GET without content; the id in the path selects the form.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // 4xx and 5xx replies do not throw here; they are wrapped and returned.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // Body text is captured before the response message is disposed.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The response keeps the route template as its path, not the id-filled
                        // one.
                        var apiResponseLocalVar = new GetWebFormApiResponse(LoggerFactory.CreateLogger<GetWebFormApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/webForms/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        // Log first, event second, so a throwing handler cannot suppress the log
                        // entry.
                        AfterGetWebFormDefaultImplementation(apiResponseLocalVar, id);

                        // Subscribers see every fetch response, whatever its status.
                        Events.ExecuteOnGetWebForm(apiResponseLocalVar);

                        // A 429 starts rate limiting on each token used, and the response is still
                        // returned.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(var tokenLocalVar in tokenBaseLocalVars)
                                tokenLocalVar.BeginRateLimit();
                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the failure, raises the error event, then rethrows with the stack trace
                // kept.
                OnErrorGetWebFormDefaultImplementation(e, "/api/webForms/{id}", uriBuilderLocalVar.Path, id);
                Events.ExecuteOnErrorGetWebForm(e);
                throw;
            }
        }

        /// <summary>
        /// A Get Web Form API response
        /// </summary>
        public class GetWebFormApiResponse : ApiResponse, IGetWebFormApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetWebFormApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="GetWebFormApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetWebFormApiResponse(Microsoft.Extensions.Logging.ILogger<GetWebFormApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept for deserialization failures in the Try accessors only.
                Logger = logger;
            }
            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the response is 200 (OK)
            /// </summary>
            /// <returns></returns>
            public WebForm? Ok()
            {
                // Only a 200 body is parsed as WebForm; other statuses return null.
                if (!IsOk)
                    return null;

                // Re-parsed on every call. A JSON null body gives null, and bad JSON throws.
                return System.Text.Json.JsonSerializer.Deserialize<WebForm?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 200 (OK) was returned.
            /// </summary>
            /// <param name="result">The <see cref="WebForm"/></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out WebForm? result)
            {
                // Preset so the out value is assigned even when Ok throws.
                result = null;

                try
                {
                    // A non-200 status makes Ok return null, so the method returns false without
                    // logging.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The parse failure is logged under 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only for a 200 whose body parsed to a non-null WebForm.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if the response is 401 (Unauthorized)
            /// </summary>
            /// <returns></returns>
            public Error? Unauthorized()
            {
                // Only a 401 is parsed, as Error.
                if (!IsUnauthorized)
                    return null;

                // Parsed each call with the stored options; a JsonException is not caught here.
                return System.Text.Json.JsonSerializer.Deserialize<Error?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 401 (Unauthorized) was returned.
            /// </summary>
            /// <param name="result">The <see cref="Error"/></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Error? result)
            {
                // Reset so the out value is defined on every path.
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // Logged under 401, then swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // False for another status, a null body or a parse error.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 403 Forbidden.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if the response is 403 (Forbidden)
            /// </summary>
            /// <returns></returns>
            public Error? Forbidden()
            {
                // Only a 403 is parsed; a 401 still gives null here.
                if (!IsForbidden)
                    return null;

                // Same Error model as the 401 reply, so the status is what tells them apart.
                return System.Text.Json.JsonSerializer.Deserialize<Error?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 403 (Forbidden) was returned.
            /// </summary>
            /// <param name="result">The <see cref="Error"/></param>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out Error? result)
            {
                // Preset so the out value is assigned on failure.
                result = null;

                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
                    // Logged under 403 and swallowed, so TryForbidden does not throw because of
                    // the body.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }

                // True only for a 403 with a non-null parsed Error.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if the response is 404 (NotFound)
            /// </summary>
            /// <returns></returns>
            public Error? NotFound()
            {
                // A 404 means no form matched the id; other statuses give null.
                if (!IsNotFound)
                    return null;

                // Parsed fresh on each call; malformed JSON throws out of this method.
                return System.Text.Json.JsonSerializer.Deserialize<Error?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 404 (NotFound) was returned.
            /// </summary>
            /// <param name="result">The <see cref="Error"/></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Error? result)
            {
                // Preset to null before the attempt.
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Logged with status 404; the caller sees only false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                // True only when the status is 404 and the body parsed to a non-null Error.
                return result != null;
            }
            /// <summary>
            /// Called when a <see cref="System.Text.Json.JsonException" /> occurs during deserialization of the response.
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Writes the exception and the {code} status at error level for the fetch
                // response's Try accessors.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Of the three options, only order is checked. Unset passes, but set with a null value
        /// throws. page and perPage hold ints and need no null check.
        /// </summary>
        private void ValidateGetWebForms(Option<string> order)
        {
            if (order.IsSet && order.Value == null)
                throw new ArgumentNullException(nameof(order));
        }

        /// <summary>
        /// Logs elapsed seconds, status and the route /api/webForms; the query values are not part
        /// of the message.
        /// </summary>
        private void AfterGetWebFormsDefaultImplementation(IGetWebFormsApiResponse apiResponseLocalVar, Option<string> order, Option<int> page, Option<int> perPage)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the failure from GetWebFormsAsync before the error event and the rethrow.
        /// </summary>
        private void OnErrorGetWebFormsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string> order, Option<int> page, Option<int> perPage)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IGetWebFormsApiResponse?> GetWebFormsOrDefaultAsync(Option<string> order = default, Option<int> page = default, Option<int> perPage = default, CancellationToken cancellationToken = default)
        {
            // Maps any exception from GetWebFormsAsync, cancellation included, to null.
            try
            {
                return await GetWebFormsAsync(order, page, perPage, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // The inner call has already logged the failure and raised the error event.
                return null;
            }
        }

        /// <inheritdoc />
        public async Task<IGetWebFormsApiResponse> GetWebFormsAsync(Option<string> order = default, Option<int> page = default, Option<int> perPage = default, CancellationToken cancellationToken = default)
        {
            // Outside the try so the catch can report its path; that is "/" if the failure came
            // before the path was set.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Checked inside the try so a null order is handled like any other failure.
                ValidateGetWebForms(order);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Scheme, host and port come from BaseAddress; the path and query are replaced
                    // below.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = "/api/webForms";
                    // An empty parsed query gives a collection whose ToString URL-encodes keys and
                    // values and joins them with '&'.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // Only options that were set become parameters, in the order order, page,
                    // perPage. For example, order unset, page 2 and perPage 50 give
                    // page=2&perPage=50.
                    if (order.IsSet)
                        parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value);
                    if (page.IsSet)
                        parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value);
                    if (perPage.IsSet)
                        parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value);
                    // With no option set the string is empty and the URI has no query. Otherwise
                    // UriBuilder adds the leading '?' itself.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // Records the tokens used, so a 429 can start rate limiting on each of them.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Fetched with the caller's cancellation token, then applied to the request
                    // headers.
                    var tokenOAuthLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add((TokenBase)tokenOAuthLocalVar);
                    tokenOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Offers JSON only; a null choice leaves out the Accept header.
                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept([
                        "application/json"
                    ]);
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // GET with no content; paging and ordering travel in the query string only.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Error statuses such as 400 come back as responses here and are not thrown.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The page body is read in full before the response message is disposed.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The stored path is the bare route, without the query string.
                        var apiResponseLocalVar = new GetWebFormsApiResponse(LoggerFactory.CreateLogger<GetWebFormsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/webForms", requestedAtLocalVar, _jsonSerializerOptions);

                        // The options are passed along to the after-hook, which logs timing,
                        // status and route.
                        AfterGetWebFormsDefaultImplementation(apiResponseLocalVar, order, page, perPage);

                        // Raised for every status, after logging and before the rate-limit check.
                        Events.ExecuteOnGetWebForms(apiResponseLocalVar);

                        // A 429 starts rate limiting on each token used, and the response is still
                        // returned to the caller.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(var tokenLocalVar in tokenBaseLocalVars)
                                tokenLocalVar.BeginRateLimit();
                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the route and path, raises the error event, then rethrows with the stack
                // trace kept.
                OnErrorGetWebFormsDefaultImplementation(e, "/api/webForms", uriBuilderLocalVar.Path, order, page, perPage);
                Events.ExecuteOnErrorGetWebForms(e);
                throw;
            }
        }

        /// <summary>
        /// A Get Web Forms API response
        /// </summary>
        public class GetWebFormsApiResponse : ApiResponse, IGetWebFormsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetWebFormsApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="GetWebFormsApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetWebFormsApiResponse(Microsoft.Extensions.Logging.ILogger<GetWebFormsApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is used only when a Try accessor fails to deserialize the page or
                // error body.
                Logger = logger;
            }
            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the response is 200 (OK)
            /// </summary>
            /// <returns></returns>
            public WebFormsPage? Ok()
            {
                // A 200 body is parsed as WebFormsPage; any other status returns null.
                if (!IsOk)
                    return null;

                // Re-parsed on every call, so callers reading the page more than once should keep
                // the result.
                return System.Text.Json.JsonSerializer.Deserialize<WebFormsPage?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 200 (OK) was returned.
            /// </summary>
            /// <param name="result">The <see cref="WebFormsPage"/></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out WebFormsPage? result)
            {
                // Preset so the out value is assigned even if parsing throws.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged under 200 and swallowed; the caller sees false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only when the status is 200 and the page parsed to a non-null value.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 400 BadRequest.
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data if the response is 400 (BadRequest)
            /// </summary>
            /// <returns></returns>
            public ValidationError? BadRequest()
            {
                // Only a 400 reply is parsed, and only for this listing call.
                if (!IsBadRequest)
                    return null;

                // A 400 uses ValidationError, a different model from the Error used for 401 and
                // 403.
                return System.Text.Json.JsonSerializer.Deserialize<ValidationError?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 400 (BadRequest) was returned.
            /// </summary>
            /// <param name="result">The <see cref="ValidationError"/></param>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ValidationError? result)
            {
                // Preset so a failed parse leaves a defined null.
                result = null;

                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    // Logged under 400 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }

                // True only for a 400 whose body parsed to a non-null ValidationError.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if the response is 401 (Unauthorized)
            /// </summary>
            /// <returns></returns>
            public Error? Unauthorized()
            {
                // Only a 401 is parsed, as Error.
                if (!IsUnauthorized)
                    return null;

                // Parsed each call; a JsonException is caught only by TryUnauthorized.
                return System.Text.Json.JsonSerializer.Deserialize<Error?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 401 (Unauthorized) was returned.
            /// </summary>
            /// <param name="result">The <see cref="Error"/></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Error? result)
            {
                // Reset before the attempt.
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // Logged under 401 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // False for another status, a null body or a parse error.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 403 Forbidden.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if the response is 403 (Forbidden)
            /// </summary>
            /// <returns></returns>
            public Error? Forbidden()
            {
                // Only a 403 is parsed; the listing response has no 404 accessor.
                if (!IsForbidden)
                    return null;

                // Same Error model as the 401 reply.
                return System.Text.Json.JsonSerializer.Deserialize<Error?>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Returns true if the response 403 (Forbidden) was returned.
            /// </summary>
            /// <param name="result">The <see cref="Error"/></param>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out Error? result)
            {
                // Preset so the out value is defined on every path.
                result = null;

                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
                    // Logged under 403 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }

                // True only for a 403 with a non-null parsed Error.
                return result != null;
            }
            /// <summary>
            /// Called when a <see cref="System.Text.Json.JsonException" /> occurs during deserialization of the response.
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Writes the exception and the {code} status at error level for the listing
                // response's Try accessors.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
