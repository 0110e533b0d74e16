using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Microsoft.Extensions.Logging;
using io.zaldatec.access.Model;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class BanksApi : IBanksApi, io.zaldatec.common.Api.IApi
    {
        private readonly System.Text.Json.JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public Microsoft.Extensions.Logging.ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<BanksApi> Logger { get; }

        /// <summary>
        /// The <see cref="System.Net.Http.HttpClient"/>.
        /// </summary>
        public System.Net.Http.HttpClient HttpClient { get; }

        /// <summary>
        /// The class containing the events
        /// </summary>
        public BanksApiEvents Events { get; }

        /// <summary>
        /// A token provider using client credentials
        /// </summary>
        public io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BanksApi"/> class
        /// using Dependency Injection.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        /// <param name="httpClient">An instance of <see cref="System.Net.Http.HttpClient"/>.</param>
        /// <param name="jsonSerializerOptionsProvider">A provider for <see cref="System.Text.Json.JsonSerializerOptions"/>.</param>
        /// <param name="banksApiEvents">Events.</param>
        /// <param name="oauthTokenProvider">A token provider using client credentials</param>
        public BanksApi(
            Microsoft.Extensions.Logging.ILogger<BanksApi> logger,
            Microsoft.Extensions.Logging.ILoggerFactory loggerFactory,
            System.Net.Http.HttpClient httpClient,
            io.zaldatec.common.Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider,
            BanksApiEvents banksApiEvents,
            io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken> oauthTokenProvider)
        {
            // The serializer options are read once here and shared by this client and every
            // response object it creates, so later changes on the provider are not seen.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            Logger = loggerFactory.CreateLogger<BanksApi>();
            HttpClient = httpClient;
            Events = banksApiEvents;
            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// An Option that is set but holds null is rejected, while an unset Option is allowed and
        /// simply leaves its parameter out of the query. testBanks, page and perPage are value
        /// types, so they cannot hold null and are not checked.
        /// </summary>
        private void ValidateGetAndSearchAllBankGroups(io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> ids, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> location, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            if (ids.IsSet && ids.Value == null)
                throw new System.ArgumentNullException("ids");

            if (location.IsSet && location.Value == null)
                throw new System.ArgumentNullException("location");

            if (order.IsSet && order.Value == null)
                throw new System.ArgumentNullException("order");

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new System.ArgumentNullException("xRequestId");

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="ids">filters by ids</param>
        /// <param name="location">filters by location</param>
        /// <param name="testBanks">by default (&#x60;null&#x60; or not set) real and test bank groups are returned</param>
        /// <param name="page">the page of items to request, defaults to 1 (optional, default to 1)</param>
        /// <param name="perPage">the amount of items per page, defaults to 20, but can be lowered (optional, default to 20)</param>
        /// <param name="order">a comma-separated list of fields to sort by (optional)</param>
        /// <param name="xRequestId">the unique ID by which this request can be identified in log files. If this header is not provided, it will be auto-generated. (optional)</param>
        private void AfterGetAndSearchAllBankGroupsDefaultImplementation(IGetAndSearchAllBankGroupsApiResponse apiResponseLocalVar, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> ids, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> location, io.zaldatec.common.Client.Option<bool> testBanks, io.zaldatec.common.Client.Option<int> page, io.zaldatec.common.Client.Option<int> perPage, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // Logs the seconds between the request timestamp and the download time, the status
            // code and the path, once for every reply whatever its status.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar">The exception that occurred</param>
        /// <param name="pathFormatLocalVar">The path template of the request</param>
        /// <param name="pathLocalVar">The path of the request</param>
        /// <param name="ids">filters by ids</param>
        /// <param name="location">filters by location</param>
        /// <param name="testBanks">by default (&#x60;null&#x60; or not set) real and test bank groups are returned</param>
        /// <param name="page">the page of items to request, defaults to 1 (optional, default to 1)</param>
        /// <param name="perPage">the amount of items per page, defaults to 20, but can be lowered (optional, default to 20)</param>
        /// <param name="order">a comma-separated list of fields to sort by (optional)</param>
        /// <param name="xRequestId">the unique ID by which this request can be identified in log files. If this header is not provided, it will be auto-generated. (optional)</param>
        private void OnErrorGetAndSearchAllBankGroupsDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> ids, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> location, io.zaldatec.common.Client.Option<bool> testBanks, io.zaldatec.common.Client.Option<int> page, io.zaldatec.common.Client.Option<int> perPage, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // Only the exception is logged; the filter values are passed in but not written out.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get bank groups Search public bank groups (also for TPP registrations)
        /// </summary>
        /// <param name="ids">filters by ids</param>
        /// <param name="location">filters by location</param>
        /// <param name="testBanks">by default (&#x60;null&#x60; or not set) real and test bank groups are returned</param>
        /// <param name="page">the page of items to request, defaults to 1 (optional, default to 1)</param>
        /// <param name="perPage">the amount of items per page, defaults to 20, but can be lowered (optional, default to 20)</param>
        /// <param name="order">a comma-separated list of fields to sort by (optional)</param>
        /// <param name="xRequestId">the unique ID by which this request can be identified in log files. If this header is not provided, it will be auto-generated. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAndSearchAllBankGroupsApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetAndSearchAllBankGroupsApiResponse?> GetAndSearchAllBankGroupsOrDefaultAsync(io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> ids = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> location = default, io.zaldatec.common.Client.Option<bool> testBanks = default, io.zaldatec.common.Client.Option<int> page = default, io.zaldatec.common.Client.Option<int> perPage = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> order = default, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Every exception is turned into null here, including validation errors, cancellation
            // and network failures. The inner call has already logged the error and raised the
            // error event before rethrowing, so callers of this method can tell no failure kind
            // apart.
            try
            {
                return await GetAndSearchAllBankGroupsAsync(ids, location, testBanks, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get bank groups Search public bank groups (also for TPP registrations)
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ids">filters by ids</param>
        /// <param name="location">filters by location</param>
        /// <param name="testBanks">by default (&#x60;null&#x60; or not set) real and test bank groups are returned</param>
        /// <param name="page">the page of items to request, defaults to 1 (optional, default to 1)</param>
        /// <param name="perPage">the amount of items per page, defaults to 20, but can be lowered (optional, default to 20)</param>
        /// <param name="order">a comma-separated list of fields to sort by (optional)</param>
        /// <param name="xRequestId">the unique ID by which this request can be identified in log files. If this header is not provided, it will be auto-generated. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAndSearchAllBankGroupsApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetAndSearchAllBankGroupsApiResponse?> GetAndSearchAllBankGroupsAsync(io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> ids = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> location = default, io.zaldatec.common.Client.Option<bool> testBanks = default, io.zaldatec.common.Client.Option<int> page = default, io.zaldatec.common.Client.Option<int> perPage = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> order = default, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // The builder is declared outside the try so the catch block can report its path. If
            // the failure happens before the path is assigned, the builder's default path is
            // reported instead.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // Validation runs inside the try, so an ArgumentNullException is also logged and
                // raised through the error event before it is rethrown.
                ValidateGetAndSearchAllBankGroups(ids, location, order, xRequestId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Only the host, port and scheme are taken from BaseAddress. The path is then
                    // set absolutely, so any path segment in BaseAddress is not part of the
                    // request URI. The null-forgiving operator means a client without a
                    // BaseAddress fails here with a NullReferenceException, which goes through the
                    // catch below.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    uriBuilderLocalVar.Path = "/api/v2/banks/groups";

                    // Parsing an empty string gives a collection whose ToString URL-encodes keys
                    // and values. Only parameters whose Option is set are added, so with no
                    // filters the query is empty.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                    // List values are turned into one string by ParameterToString under the "o"
                    // format, and that string is stored under a single key.
                    if (ids.IsSet)
                        parseQueryStringLocalVar["ids"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(ids.Value, "o");

                    if (location.IsSet)
                        parseQueryStringLocalVar["location"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(location.Value, "o");

                    if (testBanks.IsSet)
                        parseQueryStringLocalVar["testBanks"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(testBanks.Value, "o");

                    if (page.IsSet)
                        parseQueryStringLocalVar["page"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(page.Value, "o");

                    if (perPage.IsSet)
                        parseQueryStringLocalVar["perPage"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(perPage.Value, "o");

                    if (order.IsSet)
                        parseQueryStringLocalVar["order"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(order.Value, "o");

                    // The query has to be assigned before the builder's Uri is read for
                    // RequestUri. Changing parameters after that point would not reach the
                    // request.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();


                    // Headers.Add validates the value, so a malformed request id throws here and
                    // goes through the error path. When the Option is unset, no header is sent.
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    // Collects every token placed on this request so that all of them can be put
                    // into rate limiting if the reply is 429.
                    System.Collections.Generic.List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        // The provider is asked for a token twice in a row. Both tokens are
                        // applied to the request headers and both are kept in the list, so on a
                        // 429 reply each one gets BeginRateLimit.
                        io.zaldatec.common.Client.OAuthToken tokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    {
                        io.zaldatec.common.Client.OAuthToken tokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    // The Accept header is added only when the helper returns a value for the
                    // given content type.
                    string? acceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    // The timestamp is taken after the tokens have been obtained and the request
                    // built, so the logged duration covers only sending and reading the reply.
                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string while the response is still open.
                        // The response object keeps this string, so it can still be deserialized
                        // after the HttpResponseMessage is disposed.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        GetAndSearchAllBankGroupsApiResponse apiResponseLocalVar = new GetAndSearchAllBankGroupsApiResponse(LoggerFactory.CreateLogger<GetAndSearchAllBankGroupsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/banks/groups", requestedAtLocalVar, _jsonSerializerOptions);

                        // The log entry and the success event are produced for every status code,
                        // including error codes, because any completed reply counts as a result
                        // here.
                        AfterGetAndSearchAllBankGroupsDefaultImplementation(apiResponseLocalVar, ids, location, testBanks, page, perPage, order, xRequestId);

                        Events.ExecuteOnGetAndSearchAllBankGroups(apiResponseLocalVar);

                        // A 429 reply is returned to the caller, not thrown. Its only side effect
                        // is to start rate limiting on the tokens that were used.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // Non-success status codes come back as a normal response; callers have to
                        // check the Is* properties or use the Try* methods.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (System.Exception e)
            {
                // The path template is passed together with the builder's current path, which may
                // still be the default path if the failure came before it was set.
                OnErrorGetAndSearchAllBankGroupsDefaultImplementation(e, "/api/v2/banks/groups", uriBuilderLocalVar.Path, ids, location, testBanks, page, perPage, order, xRequestId);
                Events.ExecuteOnErrorGetAndSearchAllBankGroups(e);
                // A bare throw keeps the original stack trace after logging and raising the event.
                throw;
            }
        }
        /// <summary>
        /// The response returned by <see cref="GetAndSearchAllBankGroupsAsync"/>.
        /// </summary>
        public class GetAndSearchAllBankGroupsApiResponse : io.zaldatec.common.Client.ApiResponse, IGetAndSearchAllBankGroupsApiResponse, io.zaldatec.common.Client.IOk<io.zaldatec.access.Model.PageableBankGroupList>, io.zaldatec.common.Client.IBadRequest<io.zaldatec.access.Model.ErrorMessage>, io.zaldatec.common.Client.IUnauthorized<io.zaldatec.access.Model.BadCredentialsError>, io.zaldatec.common.Client.IForbidden<io.zaldatec.access.Model.ErrorMessage>, io.zaldatec.common.Client.IInternalServerError<io.zaldatec.access.Model.ErrorMessage>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetAndSearchAllBankGroupsApiResponse> Logger { get; }

            /// <summary>
            ///  Constructor for <see cref="GetAndSearchAllBankGroupsApiResponse"/>
            /// </summary>
            /// <param name="logger">The logger.</param> 
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/> associated with this response.</param> 
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> associated with this response.</param> 
            /// <param name="rawContent">The raw content.</param> 
            /// <param name="path">The path.</param> 
            /// <param name="requestedAt">When the request occurred.</param> 
            /// <param name="jsonSerializerOptions">The <see cref="System.Text.Json.JsonSerializerOptions"/> to use during the deserialization.</param> 
            public GetAndSearchAllBankGroupsApiResponse(Microsoft.Extensions.Logging.ILogger<GetAndSearchAllBankGroupsApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// IsOk returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the result of a 200.
            /// </summary>
            public Model.PageableBankGroupList? Ok()
            {
                // For any other status this returns null without reading the body, so null does
                // not tell a wrong status apart from a body of JSON null.
                if (!IsOk)
                    return null;

                // Malformed JSON throws a JsonException to the caller here. A body of literal null
                // deserializes to null despite the null-forgiving operator.
                return System.Text.Json.JsonSerializer.Deserialize<Model.PageableBankGroupList>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 200.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.PageableBankGroupList? result)
            {
                // The out value is reset first, so it is null on every false return.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    // Only deserialization failures are logged. A wrong status returns false
                    // without a log entry.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // False covers three cases: a different status, a failed parse, and a body that
                // parses to null.
                return result != null;
            }

            /// <summary>
            /// IsBadRequest returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is BadRequest.
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the result of a 400.
            /// </summary>
            public Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 400.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }
                return result != null;
            }

            /// <summary>
            /// IsUnauthorized returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the result of a 401.
            /// </summary>
            public Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.BadCredentialsError>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 401.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// IsForbidden returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is Forbidden.
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the result of a 403.
            /// </summary>
            public Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 403.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }
                return result != null;
            }

            /// <summary>
            /// IsInternalServerError returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is InternalServerError.
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the result of a 500.
            /// </summary>
            public Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 500.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }
                return result != null;
            }

            /// <summary>
            /// Shared by every Try method; the status code is added to the log message so the
            /// failing branch can be identified.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Same rule as the bank-group check: a set Option that holds null throws, and an unset
        /// Option is skipped. isTestBank, page and perPage are value types and are not checked.
        /// </summary>
        private void ValidateGetAndSearchAllBanks(io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> ids, io.zaldatec.common.Client.Option<string> search, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> supportedBankingInterfaces, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> location, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> tppAuthenticationGroupIds, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> bankGroupIds, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            if (ids.IsSet && ids.Value == null)
                throw new System.ArgumentNullException("ids");

            if (search.IsSet && search.Value == null)
                throw new System.ArgumentNullException("search");

            if (supportedBankingInterfaces.IsSet && supportedBankingInterfaces.Value == null)
                throw new System.ArgumentNullException("supportedBankingInterfaces");

            if (location.IsSet && location.Value == null)
                throw new System.ArgumentNullException("location");

            if (tppAuthenticationGroupIds.IsSet && tppAuthenticationGroupIds.Value == null)
                throw new System.ArgumentNullException("tppAuthenticationGroupIds");

            if (bankGroupIds.IsSet && bankGroupIds.Value == null)
                throw new System.ArgumentNullException("bankGroupIds");

            if (order.IsSet && order.Value == null)
                throw new System.ArgumentNullException("order");

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new System.ArgumentNullException("xRequestId");

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="ids">filters by ids</param>
        /// <param name="search">filters by search keyword</param>
        /// <param name="supportedBankingInterfaces">filters by supported banking interfaces</param>
        /// <param name="location">filters by location</param>
        /// <param name="tppAuthenticationGroupIds">filters by TPP authentication group ID (Please note that this is an experimental, not yet stable API.) (optional)</param>
        /// <param name="bankGroupIds">filters by bank group IDs (Please note that this is an experimental, not yet stable API.) (optional)</param>
        /// <param name="isTestBank">by default (&#x60;null&#x60; or not set) only real banks are returned, this parameter allows to control that</param>
        /// <param name="page">the page of items to request, defaults to 1 (optional, default to 1)</param>
        /// <param name="perPage">the amount of items per page, defaults to 20, but can be lowered (optional, default to 20)</param>
        /// <param name="order">a comma-separated list of fields to sort by (optional)</param>
        /// <param name="xRequestId">the unique ID by which this request can be identified in log files. If this header is not provided, it will be auto-generated. (optional)</param>
        private void AfterGetAndSearchAllBanksDefaultImplementation(IGetAndSearchAllBanksApiResponse apiResponseLocalVar, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> ids, io.zaldatec.common.Client.Option<string> search, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> supportedBankingInterfaces, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> location, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> tppAuthenticationGroupIds, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> bankGroupIds, io.zaldatec.common.Client.Option<bool> isTestBank, io.zaldatec.common.Client.Option<int> page, io.zaldatec.common.Client.Option<int> perPage, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // Logs elapsed seconds, status code and path for every reply to the bank search.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar">The exception that occurred</param>
        /// <param name="pathFormatLocalVar">The path template of the request</param>
        /// <param name="pathLocalVar">The path of the request</param>
        /// <param name="ids">filters by ids</param>
        /// <param name="search">filters by search keyword</param>
        /// <param name="supportedBankingInterfaces">filters by supported banking interfaces</param>
        /// <param name="location">filters by location</param>
        /// <param name="tppAuthenticationGroupIds">filters by TPP authentication group ID (Please note that this is an experimental, not yet stable API.) (optional)</param>
        /// <param name="bankGroupIds">filters by bank group IDs (Please note that this is an experimental, not yet stable API.) (optional)</param>
        /// <param name="isTestBank">by default (&#x60;null&#x60; or not set) only real banks are returned, this parameter allows to control that</param>
        /// <param name="page">the page of items to request, defaults to 1 (optional, default to 1)</param>
        /// <param name="perPage">the amount of items per page, defaults to 20, but can be lowered (optional, default to 20)</param>
        /// <param name="order">a comma-separated list of fields to sort by (optional)</param>
        /// <param name="xRequestId">the unique ID by which this request can be identified in log files. If this header is not provided, it will be auto-generated. (optional)</param>
        private void OnErrorGetAndSearchAllBanksDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> ids, io.zaldatec.common.Client.Option<string> search, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> supportedBankingInterfaces, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> location, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> tppAuthenticationGroupIds, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> bankGroupIds, io.zaldatec.common.Client.Option<bool> isTestBank, io.zaldatec.common.Client.Option<int> page, io.zaldatec.common.Client.Option<int> perPage, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Search bank master data Search public banks (also for TPP banks)
        /// </summary>
        /// <param name="ids">filters by ids</param>
        /// <param name="search">filters by search keyword</param>
        /// <param name="supportedBankingInterfaces">filters by supported banking interfaces</param>
        /// <param name="location">filters by location</param>
        /// <param name="tppAuthenticationGroupIds">filters by TPP authentication group ID (Please note that this is an experimental, not yet stable API.) (optional)</param>
        /// <param name="bankGroupIds">filters by bank group IDs (Please note that this is an experimental, not yet stable API.) (optional)</param>
        /// <param name="isTestBank">by default (&#x60;null&#x60; or not set) only real banks are returned, this parameter allows to control that</param>
        /// <param name="page">the page of items to request, defaults to 1 (optional, default to 1)</param>
        /// <param name="perPage">the amount of items per page, defaults to 20, but can be lowered (optional, default to 20)</param>
        /// <param name="order">a comma-separated list of fields to sort by (optional)</param>
        /// <param name="xRequestId">the unique ID by which this request can be identified in log files. If this header is not provided, it will be auto-generated. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAndSearchAllBanksApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetAndSearchAllBanksApiResponse?> GetAndSearchAllBanksOrDefaultAsync(io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> ids = default, io.zaldatec.common.Client.Option<string> search = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> supportedBankingInterfaces = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> location = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> tppAuthenticationGroupIds = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> bankGroupIds = default, io.zaldatec.common.Client.Option<bool> isTestBank = default, io.zaldatec.common.Client.Option<int> page = default, io.zaldatec.common.Client.Option<int> perPage = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> order = default, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any failure, cancellation included, becomes null after the inner method has already
            // logged it and raised the error event.
            try
            {
                return await GetAndSearchAllBanksAsync(ids, search, supportedBankingInterfaces, location, tppAuthenticationGroupIds, bankGroupIds, isTestBank, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Search bank master data Search public banks (also for TPP banks)
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ids">filters by ids</param>
        /// <param name="search">filters by search keyword</param>
        /// <param name="supportedBankingInterfaces">filters by supported banking interfaces</param>
        /// <param name="location">filters by location</param>
        /// <param name="tppAuthenticationGroupIds">filters by TPP authentication group ID (Please note that this is an experimental, not yet stable API.) (optional)</param>
        /// <param name="bankGroupIds">filters by bank group IDs (Please note that this is an experimental, not yet stable API.) (optional)</param>
        /// <param name="isTestBank">by default (&#x60;null&#x60; or not set) only real banks are returned, this parameter allows to control that</param>
        /// <param name="page">the page of items to request, defaults to 1 (optional, default to 1)</param>
        /// <param name="perPage">the amount of items per page, defaults to 20, but can be lowered (optional, default to 20)</param>
        /// <param name="order">a comma-separated list of fields to sort by (optional)</param>
        /// <param name="xRequestId">the unique ID by which this request can be identified in log files. If this header is not provided, it will be auto-generated. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAndSearchAllBanksApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetAndSearchAllBanksApiResponse?> GetAndSearchAllBanksAsync(io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> ids = default, io.zaldatec.common.Client.Option<string> search = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> supportedBankingInterfaces = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> location = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> tppAuthenticationGroupIds = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>> bankGroupIds = default, io.zaldatec.common.Client.Option<bool> isTestBank = default, io.zaldatec.common.Client.Option<int> page = default, io.zaldatec.common.Client.Option<int> perPage = default, io.zaldatec.common.Client.Option<System.Collections.Generic.List<string>> order = default, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can still read its path.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                ValidateGetAndSearchAllBanks(ids, search, supportedBankingInterfaces, location, tppAuthenticationGroupIds, bankGroupIds, order, xRequestId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // BaseAddress must be set. Only its host, port and scheme are used, because
                    // the absolute path below replaces any path it has.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    uriBuilderLocalVar.Path = "/api/v2/banks";

                    // Unset filters are left out of the query. Set values are URL-encoded when the
                    // collection is turned into a string.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                    if (ids.IsSet)
                        parseQueryStringLocalVar["ids"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(ids.Value, "o");

                    // search is a single string, not a list, but it goes through the same
                    // conversion as the list parameters.
                    if (search.IsSet)
                        parseQueryStringLocalVar["search"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(search.Value, "o");

                    if (supportedBankingInterfaces.IsSet)
                        parseQueryStringLocalVar["supportedBankingInterfaces"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(supportedBankingInterfaces.Value, "o");

                    if (location.IsSet)
                        parseQueryStringLocalVar["location"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(location.Value, "o");

                    if (tppAuthenticationGroupIds.IsSet)
                        parseQueryStringLocalVar["tppAuthenticationGroupIds"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(tppAuthenticationGroupIds.Value, "o");

                    if (bankGroupIds.IsSet)
                        parseQueryStringLocalVar["bankGroupIds"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(bankGroupIds.Value, "o");

                    if (isTestBank.IsSet)
                        parseQueryStringLocalVar["isTestBank"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(isTestBank.Value, "o");

                    if (page.IsSet)
                        parseQueryStringLocalVar["page"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(page.Value, "o");

                    if (perPage.IsSet)
                        parseQueryStringLocalVar["perPage"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(perPage.Value, "o");

                    if (order.IsSet)
                        parseQueryStringLocalVar["order"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(order.Value, "o");

                    // This must come before RequestUri is assigned below.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();


                    // An invalid header value throws here and goes through the error path.
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    System.Collections.Generic.List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        // Two tokens are fetched and both are applied to the request. Both are
                        // recorded so a 429 reply starts rate limiting on each.
                        io.zaldatec.common.Client.OAuthToken tokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    {
                        io.zaldatec.common.Client.OAuthToken tokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    string? acceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    // Taken after token acquisition, so the logged duration does not include
                    // obtaining tokens.
                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is buffered as a string before the response is disposed, and
                        // parsing happens later from that string.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        GetAndSearchAllBanksApiResponse apiResponseLocalVar = new GetAndSearchAllBanksApiResponse(LoggerFactory.CreateLogger<GetAndSearchAllBanksApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/banks", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetAndSearchAllBanksDefaultImplementation(apiResponseLocalVar, ids, search, supportedBankingInterfaces, location, tppAuthenticationGroupIds, bankGroupIds, isTestBank, page, perPage, order, xRequestId);

                        Events.ExecuteOnGetAndSearchAllBanks(apiResponseLocalVar);

                        // A 429 reply marks the tokens as rate limited and is still returned
                        // normally.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Reports the template and the current builder path, which may be the default if
                // the failure came early.
                OnErrorGetAndSearchAllBanksDefaultImplementation(e, "/api/v2/banks", uriBuilderLocalVar.Path, ids, search, supportedBankingInterfaces, location, tppAuthenticationGroupIds, bankGroupIds, isTestBank, page, perPage, order, xRequestId);
                Events.ExecuteOnErrorGetAndSearchAllBanks(e);
                throw;
            }
        }
        /// <summary>
        /// The response returned by <see cref="GetAndSearchAllBanksAsync"/>.
        /// </summary>
        public class GetAndSearchAllBanksApiResponse : io.zaldatec.common.Client.ApiResponse, IGetAndSearchAllBanksApiResponse, io.zaldatec.common.Client.IOk<io.zaldatec.access.Model.PageableBankList>, io.zaldatec.common.Client.IBadRequest<io.zaldatec.access.Model.ErrorMessage>, io.zaldatec.common.Client.IUnauthorized<io.zaldatec.access.Model.BadCredentialsError>, io.zaldatec.common.Client.IForbidden<io.zaldatec.access.Model.ErrorMessage>, io.zaldatec.common.Client.IInternalServerError<io.zaldatec.access.Model.ErrorMessage>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetAndSearchAllBanksApiResponse> Logger { get; }

            /// <summary>
            ///  Constructor for <see cref="GetAndSearchAllBanksApiResponse"/>
            /// </summary>
            /// <param name="logger">The logger.</param> 
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/> associated with this response.</param> 
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> associated with this response.</param> 
            /// <param name="rawContent">The raw content.</param> 
            /// <param name="path">The path.</param> 
            /// <param name="requestedAt">When the request occurred.</param> 
            /// <param name="jsonSerializerOptions">The <see cref="System.Text.Json.JsonSerializerOptions"/> to use during the deserialization.</param> 
            public GetAndSearchAllBanksApiResponse(Microsoft.Extensions.Logging.ILogger<GetAndSearchAllBanksApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// IsOk returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the result of a 200.
            /// </summary>
            public Model.PageableBankList? Ok()
            {
                // Any other status gives null without touching the body.
                if (!IsOk)
                    return null;

                // Throws on malformed JSON. A JSON null body gives null.
                return System.Text.Json.JsonSerializer.Deserialize<Model.PageableBankList>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 200.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.PageableBankList? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // False for a wrong status, a parse failure or a null result; only the parse
                // failure is logged.
                return result != null;
            }

            /// <summary>
            /// IsBadRequest returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is BadRequest.
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the result of a 400.
            /// </summary>
            public Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 400.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }
                return result != null;
            }

            /// <summary>
            /// IsUnauthorized returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the result of a 401.
            /// </summary>
            public Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.BadCredentialsError>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 401.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// IsForbidden returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is Forbidden.
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the result of a 403.
            /// </summary>
            public Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 403.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }
                return result != null;
            }

            /// <summary>
            /// IsInternalServerError returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is InternalServerError.
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the result of a 500.
            /// </summary>
            public Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 500.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// id is a long and needs no null check; only the optional request id is validated.
        /// </summary>
        private void ValidateGetBank(io.zaldatec.common.Client.Option<string> xRequestId)
        {
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new System.ArgumentNullException("xRequestId");

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="id">the ID of the bank</param>
        /// <param name="xRequestId">the unique ID by which this request can be identified in log files. If this header is not provided, it will be auto-generated. (optional)</param>
        private void AfterGetBankDefaultImplementation(IGetBankApiResponse apiResponseLocalVar, long id, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // Logs elapsed seconds, status code and path for every reply to the single-bank
            // request.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar">The exception that occurred</param>
        /// <param name="pathFormatLocalVar">The path template of the request</param>
        /// <param name="pathLocalVar">The path of the request</param>
        /// <param name="id">the ID of the bank</param>
        /// <param name="xRequestId">the unique ID by which this request can be identified in log files. If this header is not provided, it will be auto-generated. (optional)</param>
        private void OnErrorGetBankDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get single bank Get details of a single bank, providing its id
        /// </summary>
        /// <param name="id">the ID of the bank</param>
        /// <param name="xRequestId">the unique ID by which this request can be identified in log files. If this header is not provided, it will be auto-generated. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetBankApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetBankApiResponse?> GetBankOrDefaultAsync(long id, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception becomes null here. A 404 is not an exception, so it still comes
                // back as a response whose IsNotFound is true.
                return await GetBankAsync(id, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get single bank Get details of a single bank, providing its id
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">the ID of the bank</param>
        /// <param name="xRequestId">the unique ID by which this request can be identified in log files. If this header is not provided, it will be auto-generated. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetBankApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetBankApiResponse?> GetBankAsync(long id, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                ValidateGetBank(xRequestId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Only host, port and scheme come from BaseAddress; the path is set in full on
                    // the next lines.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // Assigning a path through UriBuilder escapes the braces, so the template is
                    // stored as /api/v2/banks/%7Bid%7D.
                    uriBuilderLocalVar.Path = "/api/v2/banks/{id}";
                    // That is why the escaped placeholder is what gets replaced. For example, id
                    // 42 gives /api/v2/banks/42, and a negative id such as -5 gives
                    // /api/v2/banks/-5.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", System.Uri.EscapeDataString(id.ToString()));

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    System.Collections.Generic.List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        // As in the search methods, two tokens are applied and both are recorded
                        // for rate limiting.
                        io.zaldatec.common.Client.OAuthToken tokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    {
                        io.zaldatec.common.Client.OAuthToken tokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    }

                    string? acceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    // Excludes the time spent getting tokens from the logged duration.
                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The unexpanded template is stored as the response path, so the logs show
                        // /api/v2/banks/{id} and not the concrete id.
                        GetBankApiResponse apiResponseLocalVar = new GetBankApiResponse(LoggerFactory.CreateLogger<GetBankApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/banks/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetBankDefaultImplementation(apiResponseLocalVar, id, xRequestId);

                        Events.ExecuteOnGetBank(apiResponseLocalVar);

                        // A 429 reply starts rate limiting on both tokens and is returned, not
                        // thrown.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (System.Exception e)
            {
                // The builder path here already holds the substituted id if the failure came after
                // the path was set.
                OnErrorGetBankDefaultImplementation(e, "/api/v2/banks/{id}", uriBuilderLocalVar.Path, id, xRequestId);
                Events.ExecuteOnErrorGetBank(e);
                throw;
            }
        }
        /// <summary>
        /// The response returned by <see cref="GetBankAsync"/>.
        /// </summary>
        public class GetBankApiResponse : io.zaldatec.common.Client.ApiResponse, IGetBankApiResponse, io.zaldatec.common.Client.IOk<io.zaldatec.access.Model.Bank>, io.zaldatec.common.Client.IBadRequest<io.zaldatec.access.Model.ErrorMessage>, io.zaldatec.common.Client.IUnauthorized<io.zaldatec.access.Model.BadCredentialsError>, io.zaldatec.common.Client.IForbidden<io.zaldatec.access.Model.ErrorMessage>, io.zaldatec.common.Client.INotFound<io.zaldatec.access.Model.ErrorMessage>, io.zaldatec.common.Client.IInternalServerError<io.zaldatec.access.Model.ErrorMessage>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetBankApiResponse> Logger { get; }

            /// <summary>
            ///  Constructor for <see cref="GetBankApiResponse"/>
            /// </summary>
            /// <param name="logger">The logger.</param> 
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/> associated with this response.</param> 
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> associated with this response.</param> 
            /// <param name="rawContent">The raw content.</param> 
            /// <param name="path">The path.</param> 
            /// <param name="requestedAt">When the request occurred.</param> 
            /// <param name="jsonSerializerOptions">The <see cref="System.Text.Json.JsonSerializerOptions"/> to use during the deserialization.</param> 
            public GetBankApiResponse(Microsoft.Extensions.Logging.ILogger<GetBankApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// IsOk returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the result of a 200.
            /// </summary>
            public Model.Bank? Ok()
            {
                if (!IsOk)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Bank>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 200.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Bank? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                return result != null;
            }

            /// <summary>
            /// IsBadRequest returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is BadRequest.
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the result of a 400.
            /// </summary>
            public Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 400.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }
                return result != null;
            }

            /// <summary>
            /// IsUnauthorized returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the result of a 401.
            /// </summary>
            public Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.BadCredentialsError>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 401.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// IsForbidden returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is Forbidden.
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the result of a 403.
            /// </summary>
            public Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 403.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
                }
                return result != null;
            }

            /// <summary>
            /// IsNotFound returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the result of a 404.
            /// </summary>
            public Model.ErrorMessage? NotFound()
            {
                // Only this response type has a 404 branch; a missing bank gives an ErrorMessage
                // here, not an exception.
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 404.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (System.Exception e)
                {
                    // Logged with the 404 code so a failed parse of the not-found body can be told
                    // apart from the other branches.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }
                return result != null;
            }

            /// <summary>
            /// IsInternalServerError returns true when <see cref="System.Net.Http.HttpResponseMessage"/> StatusCode is InternalServerError.
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the result of a 500.
            /// </summary>
            public Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to return the result of a 500.
            /// </summary>
            /// <returns>True if the deserialization was successful</returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
                }
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

    }
}
