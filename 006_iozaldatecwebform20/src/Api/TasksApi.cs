using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Client;
using io.zaldatec.web_form_20.Model;
using io.zaldatec.web_form_20.Api;
using Microsoft.Extensions.Logging;
using System.Web;

namespace io.zaldatec.web_form_20.Api
{
    /// <summary>
    /// Holds the per-operation hooks for the tasks client. Subscribers run synchronously on the
    /// calling request's thread of execution. An exception thrown by a success handler propagates
    /// into the request's catch block and is then reported as an error of that same request.
    /// </summary>
    public class TasksApiEvents
    {
        /// <summary>
        /// Called after the server responds to the request
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetTask;

        /// <summary>
        /// Called when GetTask encounters an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetTask;

        /// <summary>
        /// Raised only after the response has been built and logged. It is raised for every status
        /// code, including 401, 403, 404 and 429, not just for 200.
        /// </summary>
        internal void ExecuteOnGetTask(TasksApi.GetTaskApiResponse apiResponse)
        {
            OnGetTask?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Receives the original exception before it is rethrown to the caller. This includes
        /// validation failures and cancellation.
        /// </summary>
        internal void ExecuteOnErrorGetTask(Exception exception)
        {
            OnErrorGetTask?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Called after the server responds to the request
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetTasks;

        /// <summary>
        /// Called when GetTasks encounters an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetTasks;

        /// <summary>
        /// Raised for every completed HTTP exchange of GetTasks, whatever its status code.
        /// </summary>
        internal void ExecuteOnGetTasks(TasksApi.GetTasksApiResponse apiResponse)
        {
            OnGetTasks?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Raised before the exception is rethrown, so subscribers see failures that the OrDefault
        /// variant hides from its caller.
        /// </summary>
        internal void ExecuteOnErrorGetTasks(Exception exception)
        {
            OnErrorGetTasks?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }

    /// <summary>
    /// Client for querying tasks.
    /// </summary>
    public sealed class TasksApi : ITasksApi
    {
        /// <summary>
        /// Shared by every response object this client creates. The same options object is reused
        /// for all deserialization rather than copied.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory.
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger.
        /// </summary>
        public ILogger<TasksApi> Logger { get; }

        /// <summary>
        /// The HttpClient.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Provides hooks into the API
        /// </summary>
        public TasksApiEvents Events { get; }

        /// <summary>
        /// Supplies the bearer token for each request. A 429 response marks the tokens used for
        /// that request as rate limited through this provider's tokens.
        /// </summary>
        public TokenProvider<OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of <see cref="TasksApi"/>.
        /// </summary>
        public TasksApi(ILogger<TasksApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, TasksApiEvents tasksApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
        {
            // Only the options instance is kept; the provider itself is not stored.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // The logger is created from the factory, so its category is always TasksApi.
            Logger = LoggerFactory.CreateLogger<TasksApi>();
            HttpClient = httpClient;
            Events = tasksApiEvents;
            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateGetTask(string id)
        {
            // An empty id passes this check. It yields the path "/api/tasks/", which is a
            // different resource from a single task.
            if (id == null)
                throw new ArgumentNullException(nameof(id));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterGetTaskDefaultImplementation(IGetTaskApiResponse apiResponseLocalVar, string id)
        {
            // Elapsed time is measured from just before SendAsync until the response object
            // recorded its download time. For example, 0.42 seconds is printed left-aligned in a
            // 9-character column.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void OnErrorGetTaskDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string id)
        {
            // Only the exception is logged here. The path and id arguments are accepted but not
            // written to the log.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Return a task for a given task id.
        /// </summary>
        /// <param name="id">The id of a task -> &lt;see cref&#x3D;&quot;Task.Id&quot;/&gt;</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetTaskApiResponse</returns>
        public async Task<IGetTaskApiResponse?> GetTaskOrDefaultAsync(string id, CancellationToken cancellationToken = default)
        {
            // Every failure, including cancellation and validation errors, is turned into null.
            // The error hooks and logging in GetTaskAsync still run before the null is returned.
            try
            {
                return await GetTaskAsync(id, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Return a task for a given task id.
        /// </summary>
        /// <exception cref="HttpRequestException">Thrown when fails to make API call</exception>
        /// <exception cref="NotSupportedException">Thrown when fails to make API call</exception>
        /// <exception cref="JsonException">Thrown when fails to make API call</exception>
        /// <param name="id">The id of a task -> &lt;see cref&#x3D;&quot;Task.Id&quot;/&gt;</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IApiResponse</returns>
        public async Task<IGetTaskApiResponse> GetTaskAsync(string id, CancellationToken cancellationToken = default)
        {
            // Created outside the try block so the catch block can still read its Path when the
            // failure happened before the path was set. In that case Path is the UriBuilder
            // default.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetTask(id);

                using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();
                // Only host, port and scheme are copied from BaseAddress, so any path prefix in
                // BaseAddress is dropped. A null BaseAddress throws here and goes through the
                // error path.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // UriBuilder percent-encodes the braces of the template, which is why the next
                // line searches for "%7Bid%7D" rather than "{id}".
                uriBuilderLocalVar.Path = ("/api/tasks/{id}");
                // The id is escaped as a single path segment, so an id of "a/b" becomes
                // "/api/tasks/a%2Fb" instead of adding a segment.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                // Records every token attached to this request, so that a 429 response can put
                // exactly those tokens into rate limit.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // The wait for a token honours the cancellation token. A token that is still rate
                // limited may delay the request at this point.
                OAuthToken oauthToken = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(oauthToken);
                oauthToken.UseInHeader(httpRequestMessageLocalVar, "");
                // When no accept type is selected, the request carries no Accept header.
                string acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                // The timestamp is taken after the token wait, so the logged duration covers only
                // the HTTP exchange.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

                // The whole body is buffered as a string before any status check. Typed accessors
                // deserialize lazily from this string.
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // The response keeps the template path rather than the expanded one, so logs and
                // events group all ids under a single route.
                GetTaskApiResponse apiResponseLocalVar = new GetTaskApiResponse(LoggerFactory.CreateLogger<GetTaskApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/tasks/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                // Logging runs before the event so that the entry is written even if a subscriber
                // throws.
                AfterGetTaskDefaultImplementation(apiResponseLocalVar, id);

                Events.ExecuteOnGetTask(apiResponseLocalVar);

                // Only 429 starts the rate limit, and the response is still returned normally.
                // Callers must check StatusCode because nothing is thrown for any status.
                if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                {
                    foreach (TokenBase tokenBase in tokenBaseLocalVars)
                        tokenBase.BeginRateLimit();
                }

                return apiResponseLocalVar;
            }
            catch(Exception e)
            {
                // The expanded path is passed alongside the template so the error hook can tell
                // which resource failed.
                OnErrorGetTaskDefaultImplementation(e, "/api/tasks/{id}", uriBuilderLocalVar.Path, id);
                Events.ExecuteOnErrorGetTask(e);
                // A bare throw preserves the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateGetTasks(Option<string?> order)
        {
            // An Option that is set to null is rejected. An unset Option means "no order
            // parameter" and is allowed.
            if (order.IsSet && order.Value == null)
                throw new ArgumentNullException(nameof(order));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterGetTasksDefaultImplementation(IGetTasksApiResponse apiResponseLocalVar, Option<string?> order = default, Option<int> page = default, Option<int> perPage = default)
        {
            // Uses the same log format as GetTask so that timings from both operations line up in
            // one column.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void OnErrorGetTasksDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string?> order = default, Option<int> page = default, Option<int> perPage = default)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }


        /// <summary>
        /// Returns a page of tasks created by the requesting client.
        /// </summary>
        /// <param name="order">A comma-separated list of sorting definitions. Each sorting definition can have the format `property,direction`, e.g. `?order&#x3D;name,desc&amp;order&#x3D;createdAt,asc`. If no direction is specified, &lt;code&gt;asc&lt;/code&gt; is assumed. (optional)</param>
        /// <param name="page">The page to query. Default: &lt;code&gt;1&lt;/code&gt; (optional)</param>
        /// <param name="perPage">How many tasks should be returned per page. Max &lt;code&gt;1000&lt;/code&gt;, default &lt;code&gt;15&lt;/code&gt;. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetTasksApiResponse</returns>
        public async Task<IGetTasksApiResponse?> GetTasksOrDefaultAsync(Option<string?> order = default, Option<int> page = default, Option<int> perPage = default, CancellationToken cancellationToken = default)
        {
            // Hides every failure behind null. Use GetTasksAsync when the cause of a failure
            // matters.
            try
            {
                return await GetTasksAsync(order, page, perPage, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a page of tasks created by the requesting client.
        /// </summary>
        /// <exception cref="HttpRequestException">Thrown when fails to make API call</exception>
        /// <exception cref="NotSupportedException">Thrown when fails to make API call</exception>
        /// <exception cref="JsonException">Thrown when fails to make API call</exception>
        /// <param name="order">A comma-separated list of sorting definitions. Each sorting definition can have the format `property,direction`, e.g. `?order&#x3D;name,desc&amp;order&#x3D;createdAt,asc`. If no direction is specified, &lt;code&gt;asc&lt;/code&gt; is assumed. (optional)</param>
        /// <param name="page">The page to query. Default: &lt;code&gt;1&lt;/code&gt; (optional)</param>
        /// <param name="perPage">How many tasks should be returned per page. Max &lt;code&gt;1000&lt;/code&gt;, default &lt;code&gt;15&lt;/code&gt;. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IApiResponse</returns>
        public async Task<IGetTasksApiResponse> GetTasksAsync(Option<string?> order = default, Option<int> page = default, Option<int> perPage = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetTasks(order);

                using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // The collection path has no placeholder, so no substitution is needed.
                uriBuilderLocalVar.Path = ("/api/tasks");

                // Parsing an empty string gives a collection whose ToString produces URL-encoded
                // query text. Escaping is handled there rather than by hand.
                System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                // Only parameters that are set are sent, so the server applies its own defaults
                // (page 1, 15 per page) for the others.
                if (order.IsSet)
                    parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value);
                if (page.IsSet)
                    parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value);
                // Values are not range-checked on the client. A perPage above 1000 or a page of 0
                // is sent as is and left for the server to reject.
                if (perPage.IsSet)
                    parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value);

                // When no parameter is set, the query is empty and the URI has no "?" part.
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // The token is acquired after the URI is built, so a validation or URI failure
                // never consumes a token.
                OAuthToken oauthToken = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(oauthToken);
                oauthToken.UseInHeader(httpRequestMessageLocalVar, "");
                string acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                // The timestamp is taken after the token wait, so the logged duration excludes the
                // time spent waiting for the rate limit.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // The raw body is kept so that each status-specific accessor can deserialize it on
                // demand.
                GetTasksApiResponse apiResponseLocalVar = new GetTasksApiResponse(LoggerFactory.CreateLogger<GetTasksApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/tasks", requestedAtLocalVar, _jsonSerializerOptions);

                AfterGetTasksDefaultImplementation(apiResponseLocalVar, order, page, perPage);

                Events.ExecuteOnGetTasks(apiResponseLocalVar);

                // The rate limit is applied after the subscribers have been notified, so a
                // subscriber that throws prevents the tokens from being paused.
                if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                {
                    foreach (TokenBase tokenBase in tokenBaseLocalVars)
                        tokenBase.BeginRateLimit();
                }

                return apiResponseLocalVar;
            }
            catch(Exception e)
            {
                OnErrorGetTasksDefaultImplementation(e, "/api/tasks", uriBuilderLocalVar.Path, order, page, perPage);
                Events.ExecuteOnErrorGetTasks(e);
                throw;
            }
        }

        /// <summary>
        /// The response containing the data returned from the API
        /// </summary>
        public class GetTaskApiResponse : ApiResponse, IGetTaskApiResponse
        {
            /// <summary>
            /// The logger for this response
            /// </summary>
            public ILogger<GetTaskApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="GetTaskApiResponse" />
            /// </summary>
            public GetTaskApiResponse(ILogger<GetTaskApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response can be treated as <see cref="Model.Task"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// The <see cref="Model.Task"/>
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            public Model.Task? Ok()
            {
                // A body is deserialized only when the status matches. For other statuses this
                // returns null without parsing.
                if (!IsOk)
                    return null;

                // Throws JsonException on malformed JSON. A body containing the JSON literal null
                // yields null.
                return JsonSerializer.Deserialize<Model.Task>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the result if the response can be treated as <see cref="Model.Task"/>
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Model.Task? result)
            {
                // The result is cleared first so that it is null whenever parsing throws.
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    // Deserialization failures are logged and swallowed, so TryOk reports false
                    // instead of throwing.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                // False covers three cases: a non-200 status, a parse failure, and a body that
                // deserializes to null.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response can be treated as <see cref="Error"/>
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the <see cref="Error"/>
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            public Error? Unauthorized()
            {
                // A 401 body is read as Error. Any other status gives null.
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the result if the response can be treated as <see cref="Error"/>
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Error? result)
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
            /// Returns true if the response can be treated as <see cref="Error"/>
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the <see cref="Error"/>
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            public Error? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the result if the response can be treated as <see cref="Error"/>
            /// </summary>
            public bool TryForbidden([NotNullWhen(true)] out Error? result)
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
            /// Returns true if the response can be treated as <see cref="Error"/>
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the <see cref="Error"/>
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            public Error? NotFound()
            {
                // A 404 response is returned as a normal result, not thrown, so a missing task is
                // detected here.
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the result if the response can be treated as <see cref="Error"/>
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Error? result)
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
            /// Called when the deserialization of a specific response code fails.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The status code is passed as a structured property, so logs can be filtered by
                // which accessor failed.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The response containing the data returned from the API
        /// </summary>
        public class GetTasksApiResponse : ApiResponse, IGetTasksApiResponse
        {
            /// <summary>
            /// The logger for this response
            /// </summary>
            public ILogger<GetTasksApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="GetTasksApiResponse" />
            /// </summary>
            public GetTasksApiResponse(ILogger<GetTasksApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response can be treated as <see cref="TasksPage"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// The <see cref="TasksPage"/>
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            public TasksPage? Ok()
            {
                // A 200 body is parsed as one TasksPage per call, and each call parses it again.
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<TasksPage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the result if the response can be treated as <see cref="TasksPage"/>
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out TasksPage? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                return result != null;
            }
            /// <summary>
            /// Returns true if the response can be treated as <see cref="ValidationError"/>
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the <see cref="ValidationError"/>
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            public ValidationError? BadRequest()
            {
                // Only this operation maps 400 to ValidationError. GetTask has no typed accessor
                // for 400.
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ValidationError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the result if the response can be treated as <see cref="ValidationError"/>
            /// </summary>
            public bool TryBadRequest([NotNullWhen(true)] out ValidationError? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    // The failure is reported with the status code of the accessor that failed,
                    // which is always 400 here.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }
                return result != null;
            }
            /// <summary>
            /// Returns true if the response can be treated as <see cref="Error"/>
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the <see cref="Error"/>
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            public Error? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the result if the response can be treated as <see cref="Error"/>
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Error? result)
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
            /// Returns true if the response can be treated as <see cref="Error"/>
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the <see cref="Error"/>
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            public Error? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the result if the response can be treated as <see cref="Error"/>
            /// </summary>
            public bool TryForbidden([NotNullWhen(true)] out Error? result)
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
            /// Called when the deserialization of a specific response code fails.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Same structured log as the single-task response, with a separate logger
                // category.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
