namespace io.zaldatec.access.Api
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text.Json;
    using System.Threading.Tasks;
    using System.Threading;
    using System.Web;
    using io.zaldatec.access.Client;
    using io.zaldatec.access.Model;
    using Microsoft.Extensions.Logging;
    using io.zaldatec.access.Api;

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class PaymentsApi : IPaymentsApi, io.zaldatec.common.Api.IApi
    {
        /// <summary>
        /// Filled once in the constructor from the provider, so every request and every typed
        /// response of this instance serializes with the same options.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// Logger. Can be injected by DI
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// Logger. Can be injected by DI
        /// </summary>
        public ILogger<PaymentsApi> Logger { get; }

        /// <summary>
        /// The <see cref="System.Net.Http.HttpClient"/> to use when making API requests. Can be injected by DI
        /// </summary>
        public System.Net.Http.HttpClient HttpClient { get; }

        /// <summary>
        /// PaymentsApi events to allow you to configure Api request and response
        /// </summary>
        public PaymentsApiEvents Events { get; }

        /// <summary>
        /// The oauth 2 token provider which provides access tokens to the API
        /// </summary>
        public io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentsApi"/> class.
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="loggerFactory">The logger factory.</param>
        /// <param name="httpClient">An instance of HttpClient.</param>
        /// <param name="jsonSerializerOptionsProvider">JsonSerializerOptionsProvider.</param>
        /// <param name="paymentsApiEvents">Events.</param>
        /// <param name="oauthTokenProvider">Tokenprovider handling the access to the oauth2 token for your API</param>
        public PaymentsApi(
            ILogger<PaymentsApi> logger,
            ILoggerFactory loggerFactory,
            HttpClient httpClient,
            io.zaldatec.common.Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider,
            PaymentsApiEvents paymentsApiEvents,
            io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken> oauthTokenProvider)
        {
            // Options are read once here, so later changes on the provider do not reach this
            // instance.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;

            LoggerFactory = loggerFactory;
            // The logger comes from the injected factory, so it follows that factory's filters and
            // providers.
            Logger = loggerFactory.CreateLogger<PaymentsApi>();
            HttpClient = httpClient;
            Events = paymentsApiEvents;
            // Every call asks this provider for its tokens just before sending, and pauses them on
            // a 429 answer.
            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// Validate the input parameters
        /// </summary>
        private void ValidateCreateDirectDebit(io.zaldatec.access.Model.CreateDirectDebitParams createDirectDebitParams, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // A missing body is rejected before any request or token work starts, so no token is
            // fetched for a call that cannot be sent.
            if (createDirectDebitParams == null)
            {
                throw new ArgumentNullException(nameof(createDirectDebitParams));
            }

            // Option keeps "not given" apart from "given as null". Leaving the header out is
            // allowed. Passing it explicitly as null is rejected so that no empty header is sent.
            if (xRequestId.IsSet && xRequestId.Value == null)
            {
                throw new ArgumentNullException(nameof(xRequestId));
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="createDirectDebitParams"></param>
        /// <param name="xRequestId">(optional)</param>
        private void AfterCreateDirectDebitDefaultImplementation(ICreateDirectDebitApiResponse apiResponseLocalVar, io.zaldatec.access.Model.CreateDirectDebitParams createDirectDebitParams, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // Logs elapsed seconds (DownloadedAt minus RequestedAt), status and path on every
            // completed call, whatever the status. For example, a request sent at 10.000 s and
            // read by 10.250 s logs 0.25.
            Logger.LogInformation(
                "{0,-9} | {1} | {3}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode,
                apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        private void OnErrorCreateDirectDebitDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, io.zaldatec.access.Model.CreateDirectDebitParams createDirectDebitParams, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // Only logs. The caller still rethrows, so this never swallows the error.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.OpenApiException">Thrown when fails to make API call</exception>
        /// <param name="createDirectDebitParams"></param>
        /// <param name="xRequestId">(optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateDirectDebitApiResponse</returns>
        public async Task<ICreateDirectDebitApiResponse?> CreateDirectDebitOrDefaultAsync(io.zaldatec.access.Model.CreateDirectDebitParams createDirectDebitParams, io.zaldatec.common.Client.Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Wraps CreateDirectDebitAsync. That method has already logged and raised its
                // error event before the exception reaches here.
                return await CreateDirectDebitAsync(createDirectDebitParams, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception yields null. This includes validation failures, a missing
                // BaseAddress, network errors and cancellation, so callers cannot tell these apart
                // from the result.
                return null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.OpenApiException">Thrown when fails to make API call</exception>
        /// <param name="createDirectDebitParams"></param>
        /// <param name="xRequestId">(optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateDirectDebitApiResponse</returns>
        public async Task<ICreateDirectDebitApiResponse> CreateDirectDebitAsync(io.zaldatec.access.Model.CreateDirectDebitParams createDirectDebitParams, io.zaldatec.common.Client.Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Created outside the try so the catch block can still pass its Path. If the failure
            // happens before the path is set, the builder still holds its default path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try, so a null argument also goes through the error
                // log and the error event before it is rethrown.
                ValidateCreateDirectDebit(createDirectDebitParams, xRequestId);

                // The request is disposed when this block ends. The response object built below
                // keeps a reference to it, so only read the request while this method runs.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port and scheme are taken from BaseAddress. Any path prefix on
                    // BaseAddress is dropped in favour of the fixed path below. BaseAddress must
                    // be set, or this line throws and the catch logs and rethrows.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Fixed endpoint path. It is also passed to the response and the error hook,
                    // so all three must agree.
                    uriBuilderLocalVar.Path = "/api/v2/payments/directDebits";

                    if (xRequestId.IsSet)
                    {
                        // Headers.Add checks the header format and throws on values it rejects,
                        // for example ones with line breaks. That throw ends up in the catch
                        // below.
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));
                    }

                    // A body that is already a Stream is sent as is. Anything else is serialized
                    // to JSON with the shared options.
                    httpRequestMessageLocalVar.Content = (createDirectDebitParams as object) is Stream streamLocalVar
                    ? new StreamContent(streamLocalVar)
                    : new StringContent(JsonSerializer.Serialize(createDirectDebitParams, _jsonSerializerOptions));

                    // Collects every token put on this request, so that all of them can be paused
                    // together if the service answers 429.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            // Awaited before the send, so any wait inside the provider delays the request.
            // Cancellation also applies while waiting here.
            io.zaldatec.common.Client.OAuthToken oAuthTokenZaldaTecBearerAuthLocalVar = await this.OauthTokenProvider.GetAsync(""
        , cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(oAuthTokenZaldaTecBearerAuthLocalVar);
                // The token writes its own header onto the request. The empty argument is passed
                // through exactly as given.
                oAuthTokenZaldaTecBearerAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
            
            // A second token is fetched from the same provider and also added to the list, so both
            // get paused on a 429.
            io.zaldatec.common.Client.OAuthToken oAuthTokenZaldaTecOAuthLocalVar = await this.OauthTokenProvider.GetAsync(""
        , cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(oAuthTokenZaldaTecOAuthLocalVar);
                oAuthTokenZaldaTecOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
            
                    String[] _contentTypes = new String[] {
                        "application/json"
                    };

                    // to determine the Content-Type header
                    String _contentType = ClientUtils.SelectHeaderContentType(_contentTypes);
                    // StringContent defaults to text/plain, so this replaces its content type with
                    // the selected JSON type. It is skipped only when there is no content or no
                    // type was selected.
                    if (_contentType != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(_contentType);
                    }

                    String[] _accepts = new String[] {
                        "application/json"
                    };

                    // to determine the Accept header
                    String _accept = ClientUtils.SelectHeaderAccept(_accepts);
                    if (_accept != null)
                    {
                        // Added only when a type was selected, so a null selection sends no Accept
                        // header at all.
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(_accept));
                    }
                    
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Taken after all headers and tokens are ready, so the logged duration covers
                    // the send and the body read, but not token fetching.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string while the response is still open.
                        // The typed accessors work on this string after the response has been
                        // disposed.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The path given here is the fixed template, not the built URI. The logger
                        // for the response comes from the same factory.
                        var apiResponseLocalVar = new CreateDirectDebitApiResponse(LoggerFactory.CreateLogger<CreateDirectDebitApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/payments/directDebits", requestedAtLocalVar, this._jsonSerializerOptions);

                        // Logging comes before the event, so the log line is written even if an
                        // event handler throws.
                        AfterCreateDirectDebitDefaultImplementation(apiResponseLocalVar, createDirectDebitParams, xRequestId);

                        // Handlers see the response before any token is paused. If a handler
                        // throws, the catch below runs and no rate limit is started for this
                        // response.
                        Events.ExecuteOnCreateDirectDebit(apiResponseLocalVar);

                        // begin rate limit after execute event so events have a chance to do stuff before rate limit starts
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            // Every token attached to this request is paused, not just the first
                            // one.
                            foreach (io.zaldatec.common.Client.TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        // Returned after the HTTP response is disposed. Only RawContent and the
                        // values taken from the response stay usable.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Receives both the fixed path and whatever path the builder held when the failure
                // happened.
                OnErrorCreateDirectDebitDefaultImplementation(e, "/api/v2/payments/directDebits", uriBuilderLocalVar.Path, createDirectDebitParams, xRequestId);
                Events.ExecuteOnErrorCreateDirectDebit(e);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Validate the input parameters
        /// </summary>
        private void ValidateCreateMoneyTransfer(io.zaldatec.access.Model.CreateMoneyTransferParams createMoneyTransferParams, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // A missing body is rejected before any request or token work starts.
            if (createMoneyTransferParams == null)
            {
                throw new ArgumentNullException(nameof(createMoneyTransferParams));
            }

            // An explicit null is rejected, while leaving the option unset simply omits the
            // header.
            if (xRequestId.IsSet && xRequestId.Value == null)
            {
                throw new ArgumentNullException(nameof(xRequestId));
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="createMoneyTransferParams"></param>
        /// <param name="xRequestId">(optional)</param>
        private void AfterCreateMoneyTransferDefaultImplementation(ICreateMoneyTransferApiResponse apiResponseLocalVar, io.zaldatec.access.Model.CreateMoneyTransferParams createMoneyTransferParams, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // Logs elapsed seconds, status and path for every completed call, including error
            // statuses.
            Logger.LogInformation(
                "{0,-9} | {1} | {3}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode,
                apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        private void OnErrorCreateMoneyTransferDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, io.zaldatec.access.Model.CreateMoneyTransferParams createMoneyTransferParams, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // Only logs. The caller still rethrows.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.OpenApiException">Thrown when fails to make API call</exception>
        /// <param name="createMoneyTransferParams"></param>
        /// <param name="xRequestId">(optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateMoneyTransferApiResponse</returns>
        public async Task<ICreateMoneyTransferApiResponse?> CreateMoneyTransferOrDefaultAsync(io.zaldatec.access.Model.CreateMoneyTransferParams createMoneyTransferParams, io.zaldatec.common.Client.Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Wraps CreateMoneyTransferAsync. That method has already logged and raised its
                // error event before an exception reaches here.
                return await CreateMoneyTransferAsync(createMoneyTransferParams, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception, including cancellation, yields null.
                return null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.OpenApiException">Thrown when fails to make API call</exception>
        /// <param name="createMoneyTransferParams"></param>
        /// <param name="xRequestId">(optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateMoneyTransferApiResponse</returns>
        public async Task<ICreateMoneyTransferApiResponse> CreateMoneyTransferAsync(io.zaldatec.access.Model.CreateMoneyTransferParams createMoneyTransferParams, io.zaldatec.common.Client.Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the catch can read its Path even when building fails early.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation failures also go through the error log and event below.
                ValidateCreateMoneyTransfer(createMoneyTransferParams, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port and scheme are copied, so any path on BaseAddress is not
                    // kept. A null BaseAddress throws here.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/payments/moneyTransfers";

                    if (xRequestId.IsSet)
                    {
                        // Header values that Headers.Add rejects throw here and are handled by the
                        // catch.
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));
                    }

                    // A Stream body is passed through unchanged. Anything else is serialized to
                    // JSON.
                    httpRequestMessageLocalVar.Content = (createMoneyTransferParams as object) is Stream streamLocalVar
                    ? new StreamContent(streamLocalVar)
                    : new StringContent(JsonSerializer.Serialize(createMoneyTransferParams, _jsonSerializerOptions));

                    // Every token added here is paused together on a 429 answer.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            // Fetched before the send. Cancellation also covers this wait.
            io.zaldatec.common.Client.OAuthToken oAuthTokenZaldaTecBearerAuthLocalVar = await this.OauthTokenProvider.GetAsync(""
        , cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(oAuthTokenZaldaTecBearerAuthLocalVar);
                oAuthTokenZaldaTecBearerAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
            
            // A second token from the same provider, also tracked for rate limiting.
            io.zaldatec.common.Client.OAuthToken oAuthTokenZaldaTecOAuthLocalVar = await this.OauthTokenProvider.GetAsync(""
        , cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(oAuthTokenZaldaTecOAuthLocalVar);
                oAuthTokenZaldaTecOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
            
                    String[] _contentTypes = new String[] {
                        "application/json"
                    };

                    // to determine the Content-Type header
                    String _contentType = ClientUtils.SelectHeaderContentType(_contentTypes);
                    // Overrides StringContent's default text/plain with the selected JSON type.
                    if (_contentType != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(_contentType);
                    }

                    String[] _accepts = new String[] {
                        "application/json"
                    };

                    // to determine the Accept header
                    String _accept = ClientUtils.SelectHeaderAccept(_accepts);
                    if (_accept != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(_accept));
                    }
                    
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // The timestamp is taken after token fetching, so the duration covers only the
                    // exchange itself.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is buffered fully before the response is disposed, so the typed
                        // accessors keep working afterwards.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new CreateMoneyTransferApiResponse(LoggerFactory.CreateLogger<CreateMoneyTransferApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/payments/moneyTransfers", requestedAtLocalVar, this._jsonSerializerOptions);

                        // Logging comes before the event, so the log line survives a throwing
                        // handler.
                        AfterCreateMoneyTransferDefaultImplementation(apiResponseLocalVar, createMoneyTransferParams, xRequestId);

                        // Handlers run before the rate limit begins. A throwing handler means the
                        // tokens are not paused.
                        Events.ExecuteOnCreateMoneyTransfer(apiResponseLocalVar);

                        // begin rate limit after execute event so events have a chance to do stuff before rate limit starts
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            // All tokens used on this request are paused.
                            foreach (io.zaldatec.common.Client.TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs, raises the error event, then rethrows with the original stack.
                OnErrorCreateMoneyTransferDefaultImplementation(e, "/api/v2/payments/moneyTransfers", uriBuilderLocalVar.Path, createMoneyTransferParams, xRequestId);
                Events.ExecuteOnErrorCreateMoneyTransfer(e);
                throw;
            }
        }

        /// <summary>
        /// Validate the input parameters
        /// </summary>
        private void ValidateGetPayments(io.zaldatec.common.Client.Option<List<long>> ids, io.zaldatec.common.Client.Option<List<long>> accountIds, io.zaldatec.common.Client.Option<List<string>> status, io.zaldatec.common.Client.Option<List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {

            // Each list filter may be left unset, but not set to null.
            if (ids.IsSet && ids.Value == null)
            {
                throw new ArgumentNullException(nameof(ids));
            }

            if (accountIds.IsSet && accountIds.Value == null)
            {
                throw new ArgumentNullException(nameof(accountIds));
            }

            if (status.IsSet && status.Value == null)
            {
                throw new ArgumentNullException(nameof(status));
            }

            if (order.IsSet && order.Value == null)
            {
                throw new ArgumentNullException(nameof(order));
            }

            // Same rule for the request id header.
            if (xRequestId.IsSet && xRequestId.Value == null)
            {
                throw new ArgumentNullException(nameof(xRequestId));
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="ids"></param>
        /// <param name="accountIds"></param>
        /// <param name="minAmount"></param>
        /// <param name="maxAmount"></param>
        /// <param name="status"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"></param>
        /// <param name="xRequestId"></param>
        private void AfterGetPaymentsDefaultImplementation(IGetPaymentsApiResponse apiResponseLocalVar, io.zaldatec.common.Client.Option<List<long>> ids, io.zaldatec.common.Client.Option<List<long>> accountIds, io.zaldatec.common.Client.Option<decimal> minAmount, io.zaldatec.common.Client.Option<decimal> maxAmount, io.zaldatec.common.Client.Option<List<string>> status, io.zaldatec.common.Client.Option<int> page, io.zaldatec.common.Client.Option<int> perPage, io.zaldatec.common.Client.Option<List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // Logs elapsed seconds, status and path for every completed list call.
            Logger.LogInformation(
                "{0,-9} | {1} | {3}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode,
                apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        private void OnErrorGetPaymentsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, io.zaldatec.common.Client.Option<List<long>> ids, io.zaldatec.common.Client.Option<List<long>> accountIds, io.zaldatec.common.Client.Option<decimal> minAmount, io.zaldatec.common.Client.Option<decimal> maxAmount, io.zaldatec.common.Client.Option<List<string>> status, io.zaldatec.common.Client.Option<int> page, io.zaldatec.common.Client.Option<int> perPage, io.zaldatec.common.Client.Option<List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // Only logs. The exception is still rethrown by the caller.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.OpenApiException">Thrown when fails to make API call</exception>
        /// <param name="ids">Filter result to only include this comma separated list of payment ids (optional)</param>
        /// <param name="accountIds">Filter result to only include payments from this comma separated list of account ids (optional)</param>
        /// <param name="minAmount">Filter result to only include payments with this minimum amount amount (optional)</param>
        /// <param name="maxAmount">Filter result to only include payments with this maximum amount amount (optional)</param>
        /// <param name="status">Filter result to only include payments with this comma separated status (optional)</param>
        /// <param name="page">The page to select (optional)</param>
        /// <param name="perPage">The number of payments per page (optional)</param>
        /// <param name="order">The attributes to order the list of retrieved payments by. A comma-separated list of these attributes: type, amount, status, name, utcReceivedAt, utcSubmittedAt, utcExecutedAt. A preceding arrow (^) can be used to request the reversed ordering. (optional)</param>
        /// <param name="xRequestId">an ID identifying the API call (for debugging) (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetPaymentsApiResponse</returns>
        public async Task<IGetPaymentsApiResponse?> GetPaymentsOrDefaultAsync(io.zaldatec.common.Client.Option<List<long>> ids = default, io.zaldatec.common.Client.Option<List<long>> accountIds = default, io.zaldatec.common.Client.Option<decimal> minAmount = default, io.zaldatec.common.Client.Option<decimal> maxAmount = default, io.zaldatec.common.Client.Option<List<string>> status = default, io.zaldatec.common.Client.Option<int> page = default, io.zaldatec.common.Client.Option<int> perPage = default, io.zaldatec.common.Client.Option<List<string>> order = default, io.zaldatec.common.Client.Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Wraps GetPaymentsAsync. Any failure becomes null.
                return await GetPaymentsAsync(ids, accountIds, minAmount, maxAmount, status, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Cancellation and validation errors also end up as null here.
                return null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.OpenApiException">Thrown when fails to make API call</exception>
        /// <param name="ids">Filter result to only include this comma separated list of payment ids (optional)</param>
        /// <param name="accountIds">Filter result to only include payments from this comma separated list of account ids (optional)</param>
        /// <param name="minAmount">Filter result to only include payments with this minimum amount amount (optional)</param>
        /// <param name="maxAmount">Filter result to only include payments with this maximum amount amount (optional)</param>
        /// <param name="status">Filter result to only include payments with this comma separated status (optional)</param>
        /// <param name="page">The page to select (optional)</param>
        /// <param name="perPage">The number of payments per page (optional)</param>
        /// <param name="order">The attributes to order the list of retrieved payments by. A comma-separated list of these attributes: type, amount, status, name, utcReceivedAt, utcSubmittedAt, utcExecutedAt. A preceding arrow (^) can be used to request the reversed ordering. (optional)</param>
        /// <param name="xRequestId">an ID identifying the API call (for debugging) (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetPaymentsApiResponse</returns>
        public async Task<IGetPaymentsApiResponse> GetPaymentsAsync(io.zaldatec.common.Client.Option<List<long>> ids = default, io.zaldatec.common.Client.Option<List<long>> accountIds = default, io.zaldatec.common.Client.Option<decimal> minAmount = default, io.zaldatec.common.Client.Option<decimal> maxAmount = default, io.zaldatec.common.Client.Option<List<string>> status = default, io.zaldatec.common.Client.Option<int> page = default, io.zaldatec.common.Client.Option<int> perPage = default, io.zaldatec.common.Client.Option<List<string>> order = default, io.zaldatec.common.Client.Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch can report its Path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Only reference-typed options are checked. The numeric filters cannot hold null.
                ValidateGetPayments(ids, accountIds, status, order, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port and scheme come from BaseAddress.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/payments";

                    // An empty parsed collection is used because its ToString URL-encodes keys and
                    // values and joins them with '&'.
                    var parseQueryStringLocalVar = HttpUtility.ParseQueryString(String.Empty);

                    // Each filter is added only when set. Unset filters do not appear in the query
                    // at all.
                    if (ids.IsSet)
                    {
                        // The list is turned into a single query value by
                        // ClientUtils.ParameterToString, so the list form depends on that helper.
                        parseQueryStringLocalVar["ids"] = ClientUtils.ParameterToString(ids.Value, "o");
                    }
                    if (accountIds.IsSet)
                    {
                        parseQueryStringLocalVar["accountIds"] = ClientUtils.ParameterToString(accountIds.Value, "o");
                    }
                    if (minAmount.IsSet)
                    {
                        // Amounts are formatted by the same helper. The two bounds are sent
                        // independently; nothing here checks that minAmount is not above
                        // maxAmount.
                        parseQueryStringLocalVar["minAmount"] = ClientUtils.ParameterToString(minAmount.Value, "o");
                    }
                    if (maxAmount.IsSet)
                    {
                        parseQueryStringLocalVar["maxAmount"] = ClientUtils.ParameterToString(maxAmount.Value, "o");
                    }
                    if (status.IsSet)
                    {
                        parseQueryStringLocalVar["status"] = ClientUtils.ParameterToString(status.Value, "o");
                    }
                    if (page.IsSet)
                    {
                        // Page and page size are sent as given. No range check is made, so zero or
                        // negative values reach the service unchanged.
                        parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value, "o");
                    }
                    if (perPage.IsSet)
                    {
                        parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value, "o");
                    }
                    if (order.IsSet)
                    {
                        // Order values that start with '^' are encoded by the query collection, so
                        // the caret is percent-encoded in the URI.
                        parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value, "o");
                    }

                    // With no filters set this is empty, and the URI carries no query part. For
                    // example, page=2 and perPage=50 give "page=2&perPage=50", in the order the
                    // keys were added.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    if (xRequestId.IsSet)
                    {
                        // Headers.Add may reject malformed values. That throw is handled by the
                        // catch.
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));
                    }

                    // Tracks the tokens of this request for a possible 429 pause.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            // Awaited before the send. Cancellation applies while waiting.
            io.zaldatec.common.Client.OAuthToken oAuthTokenZaldaTecBearerAuthLocalVar = await this.OauthTokenProvider.GetAsync(""
        , cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(oAuthTokenZaldaTecBearerAuthLocalVar);
                oAuthTokenZaldaTecBearerAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
            
            // A second token from the same provider, also paused on 429.
            io.zaldatec.common.Client.OAuthToken oAuthTokenZaldaTecOAuthLocalVar = await this.OauthTokenProvider.GetAsync(""
        , cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(oAuthTokenZaldaTecOAuthLocalVar);
                oAuthTokenZaldaTecOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
            

                    // A GET carries no body, so only Accept is set and no Content-Type is chosen.
                    String[] _accepts = new String[] {
                        "application/json"
                    };

                    // to determine the Accept header
                    String _accept = ClientUtils.SelectHeaderAccept(_accepts);
                    if (_accept != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(_accept));
                    }
                    
                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // Taken after the tokens are attached, so the logged time covers only the
                    // exchange.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // Buffered fully while the response is still open, so Ok() and the other
                        // accessors work afterwards.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new GetPaymentsApiResponse(LoggerFactory.CreateLogger<GetPaymentsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/payments", requestedAtLocalVar, this._jsonSerializerOptions);

                        // Logs before the event so a throwing handler cannot suppress the log
                        // line.
                        AfterGetPaymentsDefaultImplementation(apiResponseLocalVar, ids, accountIds, minAmount, maxAmount, status, page, perPage, order, xRequestId);

                        // Handlers run before any token pause. If one throws, the pause is
                        // skipped.
                        Events.ExecuteOnGetPayments(apiResponseLocalVar);

                        // begin rate limit after execute event so events have a chance to do stuff before rate limit starts
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            // All tokens of this request are paused.
                            foreach (io.zaldatec.common.Client.TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Passes all filter values to the error hook, which only logs the exception.
                OnErrorGetPaymentsDefaultImplementation(e, "/api/v2/payments", uriBuilderLocalVar.Path, ids, accountIds, minAmount, maxAmount, status, page, perPage, order, xRequestId);
                Events.ExecuteOnErrorGetPayments(e);
                throw;
            }
        }

        /// <summary>
        /// Validate the input parameters
        /// </summary>
        private void ValidateSubmitPayment(io.zaldatec.access.Model.SubmitPaymentParams submitPaymentParams, io.zaldatec.common.Client.Option<string> pSUIPAddress, io.zaldatec.common.Client.Option<string> pSUDeviceOS, io.zaldatec.common.Client.Option<string> pSUUserAgent, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // A missing body is rejected before any token is fetched.
            if (submitPaymentParams == null)
            {
                throw new ArgumentNullException(nameof(submitPaymentParams));
            }

            // The end-user headers may be omitted, but an explicit null is rejected.
            if (pSUIPAddress.IsSet && pSUIPAddress.Value == null)
            {
                throw new ArgumentNullException(nameof(pSUIPAddress));
            }

            if (pSUDeviceOS.IsSet && pSUDeviceOS.Value == null)
            {
                throw new ArgumentNullException(nameof(pSUDeviceOS));
            }

            if (pSUUserAgent.IsSet && pSUUserAgent.Value == null)
            {
                throw new ArgumentNullException(nameof(pSUUserAgent));
            }

            if (xRequestId.IsSet && xRequestId.Value == null)
            {
                throw new ArgumentNullException(nameof(xRequestId));
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="submitPaymentParams"></param>
        /// <param name="pSUIPAddress">IP (v4 or v6) of the end user (optional)</param>
        /// <param name="pSUDeviceOS">operating system of the end user&#39;s device (optional)</param>
        /// <param name="pSUUserAgent">user agent of the end user&#39;s device (optional)</param>
        /// <param name="xRequestId">an ID identifying the API call (for debugging) (optional)</param>
        private void AfterSubmitPaymentDefaultImplementation(ISubmitPaymentApiResponse apiResponseLocalVar, io.zaldatec.access.Model.SubmitPaymentParams submitPaymentParams, io.zaldatec.common.Client.Option<string> pSUIPAddress, io.zaldatec.common.Client.Option<string> pSUDeviceOS, io.zaldatec.common.Client.Option<string> pSUUserAgent, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // Logs elapsed seconds, status and path for every completed submit.
            Logger.LogInformation(
                "{0,-9} | {1} | {3}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode,
                apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        private void OnErrorSubmitPaymentDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, io.zaldatec.access.Model.SubmitPaymentParams submitPaymentParams, io.zaldatec.common.Client.Option<string> pSUIPAddress, io.zaldatec.common.Client.Option<string> pSUDeviceOS, io.zaldatec.common.Client.Option<string> pSUUserAgent, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // Only logs. The exception is still rethrown.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.OpenApiException">Thrown when fails to make API call</exception>
        /// <param name="submitPaymentParams"></param>
        /// <param name="pSUIPAddress">IP (v4 or v6) of the end user (optional)</param>
        /// <param name="pSUDeviceOS">operating system of the end user&#39;s device (optional)</param>
        /// <param name="pSUUserAgent">user agent of the end user&#39;s device (optional)</param>
        /// <param name="xRequestId">an ID identifying the API call (for debugging) (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISubmitPaymentApiResponse</returns>
        public async Task<ISubmitPaymentApiResponse?> SubmitPaymentOrDefaultAsync(io.zaldatec.access.Model.SubmitPaymentParams submitPaymentParams, io.zaldatec.common.Client.Option<string> pSUIPAddress = default, io.zaldatec.common.Client.Option<string> pSUDeviceOS = default, io.zaldatec.common.Client.Option<string> pSUUserAgent = default, io.zaldatec.common.Client.Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Wraps SubmitPaymentAsync.
                return await SubmitPaymentAsync(submitPaymentParams, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception becomes null, including cancellation, so callers cannot tell
                // whether the submit reached the service.
                return null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.OpenApiException">Thrown when fails to make API call</exception>
        /// <param name="submitPaymentParams"></param>
        /// <param name="pSUIPAddress">IP (v4 or v6) of the end user (optional)</param>
        /// <param name="pSUDeviceOS">operating system of the end user&#39;s device (optional)</param>
        /// <param name="pSUUserAgent">user agent of the end user&#39;s device (optional)</param>
        /// <param name="xRequestId">an ID identifying the API call (for debugging) (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISubmitPaymentApiResponse</returns>
        public async Task<ISubmitPaymentApiResponse> SubmitPaymentAsync(io.zaldatec.access.Model.SubmitPaymentParams submitPaymentParams, io.zaldatec.common.Client.Option<string> pSUIPAddress = default, io.zaldatec.common.Client.Option<string> pSUDeviceOS = default, io.zaldatec.common.Client.Option<string> pSUUserAgent = default, io.zaldatec.common.Client.Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch can read its Path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateSubmitPayment(submitPaymentParams, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port and scheme are kept from BaseAddress.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/payments/submit";

                    if (pSUIPAddress.IsSet)
                    {
                        // Each end-user header is added only when set. Headers.Add may throw on
                        // values it rejects, and that reaches the catch.
                        httpRequestMessageLocalVar.Headers.Add("PSU-IP-Address", ClientUtils.ParameterToString(pSUIPAddress.Value, "o"));
                    }
                    if (pSUDeviceOS.IsSet)
                    {
                        httpRequestMessageLocalVar.Headers.Add("PSU-Device-OS", ClientUtils.ParameterToString(pSUDeviceOS.Value, "o"));
                    }
                    if (pSUUserAgent.IsSet)
                    {
                        httpRequestMessageLocalVar.Headers.Add("PSU-User-Agent", ClientUtils.ParameterToString(pSUUserAgent.Value, "o"));
                    }
                    if (xRequestId.IsSet)
                    {
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));
                    }

                    // A Stream body is sent unchanged. Anything else is serialized to JSON.
                    httpRequestMessageLocalVar.Content = (submitPaymentParams as object) is Stream streamLocalVar
                    ? new StreamContent(streamLocalVar)
                    : new StringContent(JsonSerializer.Serialize(submitPaymentParams, _jsonSerializerOptions));

                    // Tokens listed here are paused together on 429.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            // Awaited before the send, and cancellable.
            io.zaldatec.common.Client.OAuthToken oAuthTokenZaldaTecBearerAuthLocalVar = await this.OauthTokenProvider.GetAsync(""
        , cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(oAuthTokenZaldaTecBearerAuthLocalVar);
                oAuthTokenZaldaTecBearerAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
            
            // A second token from the same provider, also tracked for the pause.
            io.zaldatec.common.Client.OAuthToken oAuthTokenZaldaTecOAuthLocalVar = await this.OauthTokenProvider.GetAsync(""
        , cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(oAuthTokenZaldaTecOAuthLocalVar);
                oAuthTokenZaldaTecOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
            
                    String[] _contentTypes = new String[] {
                        "application/json"
                    };

                    // to determine the Content-Type header
                    String _contentType = ClientUtils.SelectHeaderContentType(_contentTypes);
                    // Replaces StringContent's default text/plain with the selected JSON type.
                    if (_contentType != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(_contentType);
                    }

                    String[] _accepts = new String[] {
                        "application/json"
                    };

                    // to determine the Accept header
                    String _accept = ClientUtils.SelectHeaderAccept(_accepts);
                    if (_accept != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(_accept));
                    }
                    
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // The timestamp is taken once the request is fully built.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is buffered before the response is disposed.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new SubmitPaymentApiResponse(LoggerFactory.CreateLogger<SubmitPaymentApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/payments/submit", requestedAtLocalVar, this._jsonSerializerOptions);

                        // Logging comes before the event, so it survives a throwing handler.
                        AfterSubmitPaymentDefaultImplementation(apiResponseLocalVar, submitPaymentParams, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xRequestId);

                        // Handlers see the answer before any token pause. A throwing handler skips
                        // the pause.
                        Events.ExecuteOnSubmitPayment(apiResponseLocalVar);

                        // begin rate limit after execute event so events have a chance to do stuff before rate limit starts
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            // Every token attached to this submit is paused.
                            foreach (io.zaldatec.common.Client.TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs, raises the error event, then rethrows the original exception.
                OnErrorSubmitPaymentDefaultImplementation(e, "/api/v2/payments/submit", uriBuilderLocalVar.Path, submitPaymentParams, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xRequestId);
                Events.ExecuteOnErrorSubmitPayment(e);
                throw;
            }
        }

        /// <summary>
        /// The response of a CreateDirectDebit request
        /// </summary>
        public class CreateDirectDebitApiResponse : io.zaldatec.common.Client.ApiResponse, ICreateDirectDebitApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<CreateDirectDebitApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="CreateDirectDebitApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CreateDirectDebitApiResponse(ILogger<CreateDirectDebitApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Used only to log deserialization failures in the Try methods.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if Created
            /// </summary>
            public bool IsCreated => System.Net.HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.Payment? Created()
            {
                // A status mismatch returns null without reading the body, so null alone does not
                // say whether the status matched.
                if (!IsCreated)
                {
                    return null;
                }

                // Throws JsonException on a body that does not fit Payment. A literal JSON null
                // also gives null.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.Payment>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryCreated([NotNullWhen(true)] out io.zaldatec.access.Model.Payment? result)
            {
                // Turns deserialization exceptions into a false result plus a log entry.
                try
                {
                    result = Created();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Created);
                }

                // False for a status mismatch, a failed read or a null body. Only the failed read
                // is logged.
                return result != null;
            }

            /// <summary>
            /// Returns true if BadRequest
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                {
                    return null;
                }

                // Throws on a malformed error body. TryBadRequest catches that.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                // False also when the status is not 400, without any log entry.
                return result != null;
            }

            /// <summary>
            /// Returns true if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // The 401 body uses its own credentials error model, not ErrorMessage.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = Forbidden();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if UnprocessableContent
            /// </summary>
            public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = InternalServerError();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            /// <summary>
            /// Default implementation when a deserialization error occurs
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs the status whose body failed to deserialize. The raw body is not included
                // in the entry.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The response of a CreateMoneyTransfer request
        /// </summary>
        public class CreateMoneyTransferApiResponse : io.zaldatec.common.Client.ApiResponse, ICreateMoneyTransferApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<CreateMoneyTransferApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="CreateMoneyTransferApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CreateMoneyTransferApiResponse(ILogger<CreateMoneyTransferApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if Created
            /// </summary>
            public bool IsCreated => System.Net.HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.Payment? Created()
            {
                // Returns null without reading the body when the status is not 201.
                if (!IsCreated)
                {
                    return null;
                }

                // Throws JsonException on a body that does not fit Payment.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.Payment>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryCreated([NotNullWhen(true)] out io.zaldatec.access.Model.Payment? result)
            {
                try
                {
                    result = Created();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Created);
                }

                // False on mismatch, failure or a null body. Only a failure is logged.
                return result != null;
            }

            /// <summary>
            /// Returns true if BadRequest
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // A 401 is read into the credentials error model.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = Forbidden();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if UnprocessableContent
            /// </summary>
            public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = InternalServerError();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            /// <summary>
            /// Default implementation when a deserialization error occurs
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The entry names the status code, not the body.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The response of a GetPayments request
        /// </summary>
        public class GetPaymentsApiResponse : io.zaldatec.common.Client.ApiResponse, IGetPaymentsApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<GetPaymentsApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="GetPaymentsApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetPaymentsApiResponse(ILogger<GetPaymentsApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if OK
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.PageablePaymentResources? Ok()
            {
                // Only a 200 is read as a page of payments. Other statuses give null.
                if (!IsOk)
                {
                    return null;
                }

                // Throws JsonException when the body does not match PageablePaymentResources.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.PageablePaymentResources>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out io.zaldatec.access.Model.PageablePaymentResources? result)
            {
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }

                // False for a non-200 status, a failed read or a null body.
                return result != null;
            }

            /// <summary>
            /// Returns true if BadRequest
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // A 401 is read into the credentials error model.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = Forbidden();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = InternalServerError();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            /// <summary>
            /// Default implementation when a deserialization error occurs
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs which status failed to deserialize.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The response of a SubmitPayment request
        /// </summary>
        public class SubmitPaymentApiResponse : io.zaldatec.common.Client.ApiResponse, ISubmitPaymentApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<SubmitPaymentApiResponse> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="SubmitPaymentApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SubmitPaymentApiResponse(ILogger<SubmitPaymentApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if OK
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.Payment? Ok()
            {
                // A successful submit is recognised only by 200, not 201. Any other status gives
                // null.
                if (!IsOk)
                {
                    return null;
                }

                // Throws JsonException when the body does not match Payment.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.Payment>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out io.zaldatec.access.Model.Payment? result)
            {
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }

                // False for a mismatch, a failure or a null body. Only a failure is logged.
                return result != null;
            }

            /// <summary>
            /// Returns true if BadRequest
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // A 401 is read into the credentials error model.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = Forbidden();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if UnprocessableContent
            /// </summary>
            public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = InternalServerError();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if NotImplemented
            /// </summary>
            public bool IsNotImplemented => System.Net.HttpStatusCode.NotImplemented == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotImplemented()
            {
                if (!IsNotImplemented)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryNotImplemented([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = NotImplemented();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotImplemented);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if CustomHttpStatusCode510
            /// </summary>
            public bool IsCustomHttpStatusCode510 => System.Net.HttpStatusCode.NotExtended == StatusCode;

            /// <summary>
            /// Useful for debugging
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? CustomHttpStatusCode510()
            {
                if (!IsCustomHttpStatusCode510)
                {
                    return null;
                }

                // A 510 body is read as ErrorMessage.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to retrieve the data and checks if any deserializationerrors occurred.
            /// </summary>
            /// <returns></returns>
            public bool TryCustomHttpStatusCode510([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                try
                {
                    result = CustomHttpStatusCode510();
                }
                catch (Exception exception)
                {
                    result = null;
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotExtended);
                }

                // False for a non-510 status, a failed read or a null body.
                return result != null;
            }

            /// <summary>
            /// Default implementation when a deserialization error occurs
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs the status whose body could not be read.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
