#nullable enable
#pragma warning disable CS0618

using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using io.zaldatec.common.Client;
using io.zaldatec.common.Api;
using Microsoft.Extensions.Logging;
using System;
using System.Text.Json;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

using System.Web;
using io.zaldatec.access.Client;

namespace io.zaldatec.access.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed class StandingOrdersApi : IStandingOrdersApi, IApi
{
    /// <summary>
    /// These options come from the injected provider and are shared with every response object this
    /// class creates.
    /// </summary>
    private JsonSerializerOptions _jsonSerializerOptions;
    /// <summary>
    /// The logger factory
    /// </summary>
    public ILoggerFactory LoggerFactory { get; }

    /// <summary>
    /// The logger
    /// </summary>
    public ILogger<StandingOrdersApi> Logger { get; }

    /// <summary>
    /// The http client
    /// </summary>
    public HttpClient HttpClient { get; }
    /// <summary>
    /// Event hooks are raised after every completed response and after every failure, once for each
    /// call.
    /// </summary>
    public StandingOrdersApiEvents Events { get; }

    /// <summary>
    /// The token provider supplies every token applied to outgoing requests. Tokens taken from it
    /// are told to begin rate limiting after a 429.
    /// </summary>
    public TokenProvider<OAuthToken> OauthTokenProvider { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="StandingOrdersApi" />
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="loggerFactory"></param>
    /// <param name="httpClient"></param>
    /// <param name="jsonSerializerOptionsProvider"></param>
    /// <param name="standingOrdersApiEvents"></param>
    /// <param name="oauthTokenProvider"></param>
    public StandingOrdersApi(ILogger<StandingOrdersApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, io.zaldatec.common.Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider, StandingOrdersApiEvents standingOrdersApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
    {
        // The same serializer options are used both to write request bodies and to read every
        // typed response.
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        LoggerFactory = loggerFactory;
        // The class logger comes from the factory, while the factory itself is kept so each
        // response object can get its own typed logger.
        Logger = LoggerFactoryExtensions.CreateLogger<StandingOrdersApi>(LoggerFactory);        HttpClient = httpClient;        Events = standingOrdersApiEvents;
        OauthTokenProvider = oauthTokenProvider;
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="createStandingOrderParams"></param>
    /// <param name="xRequestId"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateCreateStandingOrder(CreateStandingOrderParams createStandingOrderParams, Option<string> xRequestId)
    {
        // The body object is required, unlike the optional header values.
        if (createStandingOrderParams == null)
            throw new ArgumentNullException(nameof(createStandingOrderParams));

        // Option separates "not given" from "given as null". Unset values are simply left out of
        // the request, while an explicit null is rejected here.
        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="createStandingOrderParams"></param>
    /// <param name="xRequestId"></param>
    private void AfterCreateStandingOrderDefaultImplementation(ICreateStandingOrderApiResponse apiResponseLocalVar, CreateStandingOrderParams createStandingOrderParams, Option<string> xRequestId)
    {
        // The elapsed time is formatted in seconds, left-aligned to 9 characters.
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="createStandingOrderParams"></param>
    /// <param name="xRequestId"></param>
    private void OnErrorCreateStandingOrderDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, CreateStandingOrderParams createStandingOrderParams, Option<string> xRequestId)
    {
        Logger.LogError(exceptionLocalVar, $"An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Create Standing Order. 
    /// </summary>
    /// <exception cref="ArgumentNullException">Thrown when fails to make API call</exception>
    /// <param name="createStandingOrderParams">Create Standing Order</param>
    /// <param name="xRequestId">This Header is analog to the HttpHeader X-Request-Id that can be  used for tracing requests through all layers of the zaldaTec infrastructure. Zaldatec will store  this header (if provided) in logs and pass it on on requests to the bank.  </param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ICreateStandingOrderApiResponse</returns>
    public async System.Threading.Tasks.Task<ICreateStandingOrderApiResponse?> CreateStandingOrderOrDefaultAsync(io.zaldatec.access.Model.CreateStandingOrderParams createStandingOrderParams, Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
    {
        try
        {
            // Any exception becomes null here, including argument validation failures and
            // cancellation. Callers cannot tell those apart from a network failure.
            return await CreateStandingOrderAsync(createStandingOrderParams, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Create Standing Order. 
    /// </summary>
    /// <exception cref="ArgumentNullException">Thrown when fails to make API call</exception>
    /// <param name="createStandingOrderParams">Create Standing Order</param>
    /// <param name="xRequestId">This Header is analog to the HttpHeader X-Request-Id that can be  used for tracing requests through all layers of the zaldaTec infrastructure. Zaldatec will store  this header (if provided) in logs and pass it on on requests to the bank.  </param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ICreateStandingOrderApiResponse</returns>
    public async System.Threading.Tasks.Task<ICreateStandingOrderApiResponse> CreateStandingOrderAsync(io.zaldatec.access.Model.CreateStandingOrderParams createStandingOrderParams, Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
    {
        // This is declared outside the try so the catch block can report the path. If validation
        // throws first, the path is still the empty builder's default "/".
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateCreateStandingOrder(createStandingOrderParams, xRequestId);
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // Only the host, port and scheme of BaseAddress are used, so any path on
                // BaseAddress is dropped. If BaseAddress is null, this throws inside the try,
                // which logs the failure, raises the error event and rethrows.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // The endpoint path is absolute and replaces whatever path the builder held.
                uriBuilderLocalVar.Path = $"/api/v2/standingOrders";
                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value)); // header parameter

                // The body is sent as a raw stream only when the parameter object is itself a
                // Stream. Otherwise it is serialized to JSON with the shared options.
                httpRequestMessageLocalVar.Content = (object)createStandingOrderParams is System.IO.Stream stream
                    ? new StreamContent(stream)
                    : new StringContent(System.Text.Json.JsonSerializer.Serialize(createStandingOrderParams, _jsonSerializerOptions));
                // This collects every token applied to this request, so the 429 branch below can
                // put each of them into rate limiting.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // Each token is fetched with the cancellation token, so cancelling while waiting
                // for a token ends the call through the catch block.
                OAuthToken tokenLocalVarOAuth = (OAuthToken)await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVarOAuth);
                tokenLocalVarOAuth.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                OAuthToken tokenLocalVarOAuth2 = (OAuthToken)await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVarOAuth2);
                tokenLocalVarOAuth2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                // The content type is chosen from a single JSON option.
                string? selectedContentTypeLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });

                // The content type is set only when there is a body, because ContentType lives on
                // the content headers.
                if (selectedContentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(selectedContentTypeLocalVar);

                // Accept is added only when a media type is selected.
                string? selectedAcceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (selectedAcceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(
                    new MediaTypeWithQualityHeaderValue(selectedAcceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Post;


                // This is taken just before sending, so DownloadedAt minus RequestedAt covers the
                // network round trip and the body read.
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    // The whole body is buffered as a string before the response is disposed,
                    // because the typed accessors deserialize RawContent later, after this using
                    // block has ended.
                    var rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The route is passed as a fixed string, so the Path used in the log line
                    // contains no query values.
                    var apiResponseLocalVar = new CreateStandingOrderApiResponse(LoggerFactoryExtensions.CreateLogger<CreateStandingOrderApiResponse>(LoggerFactory), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/standingOrders", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logging runs before the event handlers and before rate limiting, so the log
                    // line appears even if a handler throws.
                    AfterCreateStandingOrderDefaultImplementation(apiResponseLocalVar, createStandingOrderParams, xRequestId);
                    Events.ExecuteOnCreateStandingOrder(apiResponseLocalVar);
                    // A 429 has no typed accessor and is not thrown. The response is returned
                    // normally, and only the tokens used here begin a rate limit.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    // The returned response stays usable after the HTTP objects are disposed,
                    // because it holds the body text.
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The fixed route and the built path are both passed, so handlers can tell which
            // endpoint failed even when the request never went out.
            OnErrorCreateStandingOrderDefaultImplementation(e, "/api/v2/standingOrders", uriBuilderLocalVar.Path, createStandingOrderParams, xRequestId);
            Events.ExecuteOnErrorCreateStandingOrder(e);
            // A bare throw keeps the original stack trace after logging and the error event.
            throw;
        }
    }

    /// <summary>
    /// The class  containing the data retrieved from the server.
    /// </summary>
    public class CreateStandingOrderApiResponse : ApiResponse, ICreateStandingOrderApiResponse
    {
        public ILogger<CreateStandingOrderApiResponse> Logger { get; }

        /// <summary>
        /// The response keeps its own logger so failures in the Try accessors are logged under the
        /// response type.
        /// </summary>
        public CreateStandingOrderApiResponse(ILogger<CreateStandingOrderApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }
        #region 201: Created

        /// <summary>
        /// Returns true if 201: Created.
        /// </summary>
        public bool IsCreated => HttpStatusCode.Created == StatusCode;
        /// <summary>
        /// created - Response in case the standing order has been created successfully at the bank.  
        /// </summary>
        /// <returns><see cref="StandingOrder"/></returns>
        public StandingOrder? Created()
        {
            // The status is checked first, so calling an accessor for a status that did not occur
            // returns null without attempting to parse the body.
            if (!IsCreated)
                return null;

            // Deserialize throws a JsonException on a malformed body. A literal JSON null body
            // yields null even when the status matches.
            return JsonSerializer.Deserialize<StandingOrder>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// created - Response in case the standing order has been created successfully at the bank.  
        /// </summary>
        /// <returns><see cref="StandingOrder"/></returns>
        public bool TryCreated([NotNullWhen(true)]out StandingOrder? result)
        {
            // result starts as null, so a parse failure leaves it null and the method returns
            // false.
            result = null;
            try
            {
                result = Created();
            }
            catch (Exception e)
            {
                // A parse failure is logged instead of thrown, so a Try accessor never throws for
                // bad JSON.
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Created);
            }
            // False means one of three things: the status did not match, the body did not parse,
            // or the body was JSON null.
            return result is not null;
        }
        #endregion
        #region 400: Bad request

        /// <summary>
        /// Returns true if 400: Bad request.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;
        /// <summary>
        /// bad request - Common responses in case the request could not be processed due to wrong credentials or missing / wrongly formatted data  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? BadRequest()
        {
            // This returns null unless the status is 400.
            if (!IsBadRequest)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// bad request - Common responses in case the request could not be processed due to wrong credentials or missing / wrongly formatted data  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryBadRequest([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        #region 401: Unauthorized

        /// <summary>
        /// Returns true if 401: Unauthorized.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;
        /// <summary>
        /// unauthorized - Common responses in case the access token is invalid or expired  
        /// </summary>
        /// <returns><see cref="BadCredentialsError"/></returns>
        public BadCredentialsError? Unauthorized()
        {
            // The 401 body is read as a BadCredentialsError, not the ErrorMessage shape used for
            // the other error statuses.
            if (!IsUnauthorized)
                return null;

            return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// unauthorized - Common responses in case the access token is invalid or expired  
        /// </summary>
        /// <returns><see cref="BadCredentialsError"/></returns>
        public bool TryUnauthorized([NotNullWhen(true)]out BadCredentialsError? result)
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
            return result is not null;
        }
        #endregion
        #region 403: Forbidden

        /// <summary>
        /// Returns true if 403: Forbidden.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;
        /// <summary>
        /// forbidden - Common responses in case the access token is valid, but has not the required scopes to access a method  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            // 403 shares the ErrorMessage shape with 400, 404, 422 and 500.
            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// forbidden - Common responses in case the access token is valid, but has not the required scopes to access a method  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryForbidden([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        #region 404: Not Found

        /// <summary>
        /// Returns true if 404: Not Found.
        /// </summary>
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;
        /// <summary>
        /// not found  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? NotFound()
        {
            if (!IsNotFound)
                return null;

            // A 404 body is parsed only when the status is exactly 404.
            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// not found  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryNotFound([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        #region 422: Unprocessable Content

        /// <summary>
        /// Returns true if 422: Unprocessable Content.
        /// </summary>
        public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;
        /// <summary>
        /// unprocessable content - Common responses in case the API call is invalid in context of zaldaTec  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? UnprocessableContent()
        {
            if (!IsUnprocessableContent)
                return null;

            // 422 means the server rejected the request in its own context. The body uses the
            // shared error shape.
            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// unprocessable content - Common responses in case the API call is invalid in context of zaldaTec  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryUnprocessableContent([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        #region 500: Internal Server Error

        /// <summary>
        /// Returns true if 500: Internal Server Error.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;
        /// <summary>
        /// internal server error - Common responses in case something failed at the server  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// internal server error - Common responses in case something failed at the server  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryInternalServerError([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        /// <summary>
        /// The doubled braces in the interpolated string leave a literal {code} placeholder, which
        /// the logger fills with the status code.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, $"An error occurred while deserializing the {{code}} response.", httpStatusCode);
        }

    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="accountIds"></param>
    /// <param name="order"></param>
    /// <param name="xRequestId"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateGetBankSideStandingOrders(Option<List<long>> accountIds, Option<List<string>> order, Option<string> xRequestId)
    {
        // Each list filter may be left unset, but an explicitly set list must not be null.
        if (accountIds.IsSet && accountIds.Value == null)
            throw new ArgumentNullException(nameof(accountIds));

        if (order.IsSet && order.Value == null)
            throw new ArgumentNullException(nameof(order));

        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="accountIds"></param>
    /// <param name="page"></param>
    /// <param name="perPage"></param>
    /// <param name="order"></param>
    /// <param name="xRequestId"></param>
    private void AfterGetBankSideStandingOrdersDefaultImplementation(IGetBankSideStandingOrdersApiResponse apiResponseLocalVar, Option<List<long>> accountIds, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="accountIds"></param>
    /// <param name="page"></param>
    /// <param name="perPage"></param>
    /// <param name="order"></param>
    /// <param name="xRequestId"></param>
    private void OnErrorGetBankSideStandingOrdersDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<List<long>> accountIds, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
    {
        Logger.LogError(exceptionLocalVar, $"An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Get Bankside Standing Orders. 
    /// </summary>
    /// <exception cref="ArgumentNullException">Thrown when fails to make API call</exception>
    /// <param name="accountIds">The IDs of the accounts for which standing orders are to be fetched  (optional).</param>
    /// <param name="page">The result page to fetch (optional, default to 1).</param>
    /// <param name="perPage">The maximum number of items per result page. Must be in the range [1, 500]  (optional, default to 20).</param>
    /// <param name="order">The elements to order by. Only  createdAt  is allowed.  <b>Note that the search results can be sorted by up to 2 columns.</b>  <table>  <tr>  <th>ORDER ELEMENT</th>  <th>DESCRIPTION</th>  <th>ALLOWED ORDER VALUES</th>  </tr>  <tr>  <td>createdAt</td>  <td>The date at which the standing order was created at zaldaTec  </td>  <td><ul><li> DEFAULT (=descending)</li> <li> ASC / DESC </li> </ul> </td>  </tr>  </table>   (optional).</param>
    /// <param name="xRequestId">This Header is analog to the HttpHeader X-Request-Id that can be  used for tracing requests through all layers of the zaldaTec infrastructure. Zaldatec will store  this header (if provided) in logs and pass it on on requests to the bank.  </param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetBankSideStandingOrdersApiResponse</returns>
    public async System.Threading.Tasks.Task<IGetBankSideStandingOrdersApiResponse?> GetBankSideStandingOrdersOrDefaultAsync(Option<List<long>> accountIds = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
    {
        try
        {
            // Every exception, including cancellation, is turned into null by the catch below.
            return await GetBankSideStandingOrdersAsync(accountIds, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Get Bankside Standing Orders. 
    /// </summary>
    /// <exception cref="ArgumentNullException">Thrown when fails to make API call</exception>
    /// <param name="accountIds">The IDs of the accounts for which standing orders are to be fetched  (optional).</param>
    /// <param name="page">The result page to fetch (optional, default to 1).</param>
    /// <param name="perPage">The maximum number of items per result page. Must be in the range [1, 500]  (optional, default to 20).</param>
    /// <param name="order">The elements to order by. Only  createdAt  is allowed.  <b>Note that the search results can be sorted by up to 2 columns.</b>  <table>  <tr>  <th>ORDER ELEMENT</th>  <th>DESCRIPTION</th>  <th>ALLOWED ORDER VALUES</th>  </tr>  <tr>  <td>createdAt</td>  <td>The date at which the standing order was created at zaldaTec  </td>  <td><ul><li> DEFAULT (=descending)</li> <li> ASC / DESC </li> </ul> </td>  </tr>  </table>   (optional).</param>
    /// <param name="xRequestId">This Header is analog to the HttpHeader X-Request-Id that can be  used for tracing requests through all layers of the zaldaTec infrastructure. Zaldatec will store  this header (if provided) in logs and pass it on on requests to the bank.  </param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetBankSideStandingOrdersApiResponse</returns>
    public async System.Threading.Tasks.Task<IGetBankSideStandingOrdersApiResponse> GetBankSideStandingOrdersAsync(Option<List<long>> accountIds = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
    {
        // This is kept outside the try so the catch can log the path, or "/" if the failure
        // happened before the path was set.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateGetBankSideStandingOrders(accountIds, order, xRequestId);
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = $"/api/v2/bankSideStandingOrders";
                // An empty parsed query collection is used because its ToString URL-encodes keys
                // and values. With no filters set, it yields an empty query.
                NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                // Unset filters are left out of the query entirely, so the server applies its own
                // defaults, such as page 1 and 20 items per page.
                if (accountIds.IsSet)
                    parseQueryStringLocalVar["accountIds"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(accountIds.Value);
                if (page.IsSet)
                    parseQueryStringLocalVar["page"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(page.Value);
                // The documented perPage range of 1 to 500 is not checked here, so an out-of-range
                // value reaches the server as given.
                if (perPage.IsSet)
                    parseQueryStringLocalVar["perPage"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(perPage.Value);
                if (order.IsSet)
                    parseQueryStringLocalVar["order"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(order.Value);
                // The query is assigned only after all filters are added, because the builder
                // copies the string at this point.
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();
                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value)); // header parameter

                // These tokens are tracked for the same 429 handling as on the create call.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                OAuthToken tokenLocalVarOAuth = (OAuthToken)await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVarOAuth);
                tokenLocalVarOAuth.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                OAuthToken tokenLocalVarOAuth2 = (OAuthToken)await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVarOAuth2);
                tokenLocalVarOAuth2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                // A GET sends no body, so only the Accept header is negotiated.
                string? selectedAcceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (selectedAcceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(
                    new MediaTypeWithQualityHeaderValue(selectedAcceptLocalVar));

                // The method is set after the headers. Only its value at send time matters.
                httpRequestMessageLocalVar.Method = HttpMethod.Get;


                // The timestamp is taken right before sending, so the logged duration covers only
                // the exchange itself.
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    // The full body is read before disposal, so large pages are held in memory as
                    // one string.
                    var rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The logged path is the fixed route without the query, so filter values do
                    // not appear in the info log line.
                    var apiResponseLocalVar = new GetBankSideStandingOrdersApiResponse(LoggerFactoryExtensions.CreateLogger<GetBankSideStandingOrdersApiResponse>(LoggerFactory), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/bankSideStandingOrders", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterGetBankSideStandingOrdersDefaultImplementation(apiResponseLocalVar, accountIds, page, perPage, order, xRequestId);
                    Events.ExecuteOnGetBankSideStandingOrders(apiResponseLocalVar);
                    // Rate limiting starts only for a 429. Every other status, including errors,
                    // is returned for the caller to inspect.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            OnErrorGetBankSideStandingOrdersDefaultImplementation(e, "/api/v2/bankSideStandingOrders", uriBuilderLocalVar.Path, accountIds, page, perPage, order, xRequestId);
            Events.ExecuteOnErrorGetBankSideStandingOrders(e);
            // The exception is rethrown after logging, so GetBankSideStandingOrdersOrDefaultAsync
            // can turn it into null.
            throw;
        }
    }

    /// <summary>
    /// The class  containing the data retrieved from the server.
    /// </summary>
    public class GetBankSideStandingOrdersApiResponse : ApiResponse, IGetBankSideStandingOrdersApiResponse
    {
        public ILogger<GetBankSideStandingOrdersApiResponse> Logger { get; }

        /// <summary>
        /// The response wraps the already-read body, so its accessors never touch the network
        /// stream.
        /// </summary>
        public GetBankSideStandingOrdersApiResponse(ILogger<GetBankSideStandingOrdersApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }
        #region 200: OK

        /// <summary>
        /// Returns true if 200: OK.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;
        /// <summary>
        /// ok - Response in case the request was successful  
        /// </summary>
        /// <returns><see cref="PageableBankSideStandingOrderResources"/></returns>
        public PageableBankSideStandingOrderResources? Ok()
        {
            // This returns null for any status other than 200, without touching the body.
            if (!IsOk)
                return null;

            // The body is parsed as a page of bank-side orders, using the options captured when
            // the response was built.
            return JsonSerializer.Deserialize<PageableBankSideStandingOrderResources>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// ok - Response in case the request was successful  
        /// </summary>
        /// <returns><see cref="PageableBankSideStandingOrderResources"/></returns>
        public bool TryOk([NotNullWhen(true)]out PageableBankSideStandingOrderResources? result)
        {
            // This stays null when parsing fails, so the method returns false rather than
            // throwing.
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }
            return result is not null;
        }
        #endregion
        #region 400: Bad request

        /// <summary>
        /// Returns true if 400: Bad request.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;
        /// <summary>
        /// bad request - Common responses in case the request could not be processed due to wrong credentials or missing / wrongly formatted data  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// bad request - Common responses in case the request could not be processed due to wrong credentials or missing / wrongly formatted data  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryBadRequest([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        #region 401: Unauthorized

        /// <summary>
        /// Returns true if 401: Unauthorized.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;
        /// <summary>
        /// unauthorized - Common responses in case the access token is invalid or expired  
        /// </summary>
        /// <returns><see cref="BadCredentialsError"/></returns>
        public BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return null;

            // The 401 body is parsed as a credentials error, not a generic message.
            return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// unauthorized - Common responses in case the access token is invalid or expired  
        /// </summary>
        /// <returns><see cref="BadCredentialsError"/></returns>
        public bool TryUnauthorized([NotNullWhen(true)]out BadCredentialsError? result)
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
            return result is not null;
        }
        #endregion
        #region 403: Forbidden

        /// <summary>
        /// Returns true if 403: Forbidden.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;
        /// <summary>
        /// forbidden - Common responses in case the access token is valid, but has not the required scopes to access a method  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// forbidden - Common responses in case the access token is valid, but has not the required scopes to access a method  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryForbidden([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        #region 500: Internal Server Error

        /// <summary>
        /// Returns true if 500: Internal Server Error.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;
        /// <summary>
        /// internal server error - Common responses in case something failed at the server  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// internal server error - Common responses in case something failed at the server  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryInternalServerError([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            // The status is passed as a structured log value, so logs can be filtered by code.
            Logger.LogError(exception, $"An error occurred while deserializing the {{code}} response.", httpStatusCode);
        }

    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="ids"></param>
    /// <param name="accountIds"></param>
    /// <param name="status"></param>
    /// <param name="order"></param>
    /// <param name="xRequestId"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateGetStandingOrders(Option<List<long>> ids, Option<List<long>> accountIds, Option<List<string>> status, Option<List<string>> order, Option<string> xRequestId)
    {
        // Each of the four list filters may be omitted, but none may be explicitly null.
        if (ids.IsSet && ids.Value == null)
            throw new ArgumentNullException(nameof(ids));

        if (accountIds.IsSet && accountIds.Value == null)
            throw new ArgumentNullException(nameof(accountIds));

        if (status.IsSet && status.Value == null)
            throw new ArgumentNullException(nameof(status));

        if (order.IsSet && order.Value == null)
            throw new ArgumentNullException(nameof(order));

        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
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
    private void AfterGetStandingOrdersDefaultImplementation(IGetStandingOrdersApiResponse apiResponseLocalVar, Option<List<long>> ids, Option<List<long>> accountIds, Option<decimal> minAmount, Option<decimal> maxAmount, Option<List<string>> status, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="ids"></param>
    /// <param name="accountIds"></param>
    /// <param name="minAmount"></param>
    /// <param name="maxAmount"></param>
    /// <param name="status"></param>
    /// <param name="page"></param>
    /// <param name="perPage"></param>
    /// <param name="order"></param>
    /// <param name="xRequestId"></param>
    private void OnErrorGetStandingOrdersDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<List<long>> ids, Option<List<long>> accountIds, Option<decimal> minAmount, Option<decimal> maxAmount, Option<List<string>> status, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
    {
        Logger.LogError(exceptionLocalVar, $"An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Get Standing Orders. 
    /// </summary>
    /// <exception cref="ArgumentNullException">Thrown when fails to make API call</exception>
    /// <param name="ids">A comma-separated list of standing order IDs (optional).</param>
    /// <param name="accountIds">The IDs of the accounts for which standing orders are to be fetched  (optional).</param>
    /// <param name="minAmount"> (optional).</param>
    /// <param name="maxAmount"> (optional).</param>
    /// <param name="status">The comma-separated status values for which standing orders are to be fetched. See the  StandingOrder.status  field in the result for a more detailed description of the different values. (optional).</param>
    /// <param name="page">The result page to fetch (optional, default to 1).</param>
    /// <param name="perPage">The maximum number of items per result page. Must be in the range [1, 500]  (optional, default to 20).</param>
    /// <param name="order">The elements to order by. The valid values are  id ,  amount , and  createdAt .  <b>Note that the search results can be sorted by up to 2 columns.</b>  <table>  <tr>  <th>ORDER ELEMENT</th>  <th>DESCRIPTION</th>  <th>ALLOWED ORDER VALUES</th>  </tr>  <tr>  <td>id</td>  <td>The ID of the standing order  </td>  <td><ul><li> DEFAULT (=descending)</li> <li> ASC / DESC </li> </ul></td>  </tr>  <tr>  <td>createdAt</td>  <td>The date at which the standing order was created at zaldaTec  </td>  <td><ul><li> DEFAULT (=descending)</li> <li> ASC / DESC </li> </ul> </td>  </tr>  </table>   (optional).</param>
    /// <param name="xRequestId">This Header is analog to the HttpHeader X-Request-Id that can be  used for tracing requests through all layers of the zaldaTec infrastructure. Zaldatec will store  this header (if provided) in logs and pass it on on requests to the bank.  </param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetStandingOrdersApiResponse</returns>
    public async System.Threading.Tasks.Task<IGetStandingOrdersApiResponse?> GetStandingOrdersOrDefaultAsync(Option<List<long>> ids = default, Option<List<long>> accountIds = default, Option<decimal> minAmount = default, Option<decimal> maxAmount = default, Option<List<string>> status = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
    {
        try
        {
            // Failures of any kind are reduced to null, so the cause is visible only in the logs
            // and error events.
            return await GetStandingOrdersAsync(ids, accountIds, minAmount, maxAmount, status, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Get Standing Orders. 
    /// </summary>
    /// <exception cref="ArgumentNullException">Thrown when fails to make API call</exception>
    /// <param name="ids">A comma-separated list of standing order IDs (optional).</param>
    /// <param name="accountIds">The IDs of the accounts for which standing orders are to be fetched  (optional).</param>
    /// <param name="minAmount"> (optional).</param>
    /// <param name="maxAmount"> (optional).</param>
    /// <param name="status">The comma-separated status values for which standing orders are to be fetched. See the  StandingOrder.status  field in the result for a more detailed description of the different values. (optional).</param>
    /// <param name="page">The result page to fetch (optional, default to 1).</param>
    /// <param name="perPage">The maximum number of items per result page. Must be in the range [1, 500]  (optional, default to 20).</param>
    /// <param name="order">The elements to order by. The valid values are  id ,  amount , and  createdAt .  <b>Note that the search results can be sorted by up to 2 columns.</b>  <table>  <tr>  <th>ORDER ELEMENT</th>  <th>DESCRIPTION</th>  <th>ALLOWED ORDER VALUES</th>  </tr>  <tr>  <td>id</td>  <td>The ID of the standing order  </td>  <td><ul><li> DEFAULT (=descending)</li> <li> ASC / DESC </li> </ul></td>  </tr>  <tr>  <td>createdAt</td>  <td>The date at which the standing order was created at zaldaTec  </td>  <td><ul><li> DEFAULT (=descending)</li> <li> ASC / DESC </li> </ul> </td>  </tr>  </table>   (optional).</param>
    /// <param name="xRequestId">This Header is analog to the HttpHeader X-Request-Id that can be  used for tracing requests through all layers of the zaldaTec infrastructure. Zaldatec will store  this header (if provided) in logs and pass it on on requests to the bank.  </param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetStandingOrdersApiResponse</returns>
    public async System.Threading.Tasks.Task<IGetStandingOrdersApiResponse> GetStandingOrdersAsync(Option<List<long>> ids = default, Option<List<long>> accountIds = default, Option<decimal> minAmount = default, Option<decimal> maxAmount = default, Option<List<string>> status = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateGetStandingOrders(ids, accountIds, status, order, xRequestId);
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = $"/api/v2/standingOrders";
                // Empty parsed query string: its ToString encodes values and gives "" when no
                // filters are set.
                NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                if (ids.IsSet)
                    parseQueryStringLocalVar["ids"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(ids.Value);
                if (accountIds.IsSet)
                    parseQueryStringLocalVar["accountIds"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(accountIds.Value);
                // The amount bounds are optional decimals. Leaving one unset leaves that side of
                // the range open.
                if (minAmount.IsSet)
                    parseQueryStringLocalVar["minAmount"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(minAmount.Value);
                if (maxAmount.IsSet)
                    parseQueryStringLocalVar["maxAmount"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(maxAmount.Value);
                // Status values are passed through as given and are not checked against any known
                // set here.
                if (status.IsSet)
                    parseQueryStringLocalVar["status"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(status.Value);
                if (page.IsSet)
                    parseQueryStringLocalVar["page"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(page.Value);
                if (perPage.IsSet)
                    parseQueryStringLocalVar["perPage"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(perPage.Value);
                if (order.IsSet)
                    parseQueryStringLocalVar["order"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(order.Value);
                // The query must be built before RequestUri is read from the builder on the
                // following lines.
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();
                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value)); // header parameter

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                // The URI is fixed before the tokens are applied, so the token step sees the final
                // request target.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                OAuthToken tokenLocalVarOAuth = (OAuthToken)await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVarOAuth);
                tokenLocalVarOAuth.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                OAuthToken tokenLocalVarOAuth2 = (OAuthToken)await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVarOAuth2);
                tokenLocalVarOAuth2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                string? selectedAcceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (selectedAcceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(
                    new MediaTypeWithQualityHeaderValue(selectedAcceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Get;


                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    // Buffered as a string so that TryOk and the error accessors can parse it
                    // repeatedly.
                    var rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The fixed route is recorded without the query string, for logging and for
                    // the events.
                    var apiResponseLocalVar = new GetStandingOrdersApiResponse(LoggerFactoryExtensions.CreateLogger<GetStandingOrdersApiResponse>(LoggerFactory), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/standingOrders", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterGetStandingOrdersDefaultImplementation(apiResponseLocalVar, ids, accountIds, minAmount, maxAmount, status, page, perPage, order, xRequestId);
                    Events.ExecuteOnGetStandingOrders(apiResponseLocalVar);
                    // On a 429, each token used for this listing begins its rate limit before the
                    // response is returned.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The error path logs every filter value along with the route, then raises the event
            // and rethrows.
            OnErrorGetStandingOrdersDefaultImplementation(e, "/api/v2/standingOrders", uriBuilderLocalVar.Path, ids, accountIds, minAmount, maxAmount, status, page, perPage, order, xRequestId);
            Events.ExecuteOnErrorGetStandingOrders(e);
            throw;
        }
    }

    /// <summary>
    /// The class  containing the data retrieved from the server.
    /// </summary>
    public class GetStandingOrdersApiResponse : ApiResponse, IGetStandingOrdersApiResponse
    {
        public ILogger<GetStandingOrdersApiResponse> Logger { get; }

        /// <summary>
        /// The response captures the serializer options so the accessors can parse RawContent later
        /// without the API instance.
        /// </summary>
        public GetStandingOrdersApiResponse(ILogger<GetStandingOrdersApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }
        #region 200: OK

        /// <summary>
        /// Returns true if 200: OK.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;
        /// <summary>
        /// ok - Response in case the request was successful  
        /// </summary>
        /// <returns><see cref="PageableStandingOrderResources"/></returns>
        public PageableStandingOrderResources? Ok()
        {
            // The status check comes before parsing, so other statuses never attempt to read the
            // page shape.
            if (!IsOk)
                return null;

            // A malformed body throws here. TryOk below catches that and logs it.
            return JsonSerializer.Deserialize<PageableStandingOrderResources>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// ok - Response in case the request was successful  
        /// </summary>
        /// <returns><see cref="PageableStandingOrderResources"/></returns>
        public bool TryOk([NotNullWhen(true)]out PageableStandingOrderResources? result)
        {
            // This stays null on a status mismatch or a parse failure, so the return value
            // reflects both.
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }
            return result is not null;
        }
        #endregion
        #region 400: Bad request

        /// <summary>
        /// Returns true if 400: Bad request.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;
        /// <summary>
        /// bad request - Common responses in case the request could not be processed due to wrong credentials or missing / wrongly formatted data  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// bad request - Common responses in case the request could not be processed due to wrong credentials or missing / wrongly formatted data  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryBadRequest([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        #region 401: Unauthorized

        /// <summary>
        /// Returns true if 401: Unauthorized.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;
        /// <summary>
        /// unauthorized - Common responses in case the access token is invalid or expired  
        /// </summary>
        /// <returns><see cref="BadCredentialsError"/></returns>
        public BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return null;

            // 401 uses BadCredentialsError, the only error status with its own type.
            return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// unauthorized - Common responses in case the access token is invalid or expired  
        /// </summary>
        /// <returns><see cref="BadCredentialsError"/></returns>
        public bool TryUnauthorized([NotNullWhen(true)]out BadCredentialsError? result)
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
            return result is not null;
        }
        #endregion
        #region 403: Forbidden

        /// <summary>
        /// Returns true if 403: Forbidden.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;
        /// <summary>
        /// forbidden - Common responses in case the access token is valid, but has not the required scopes to access a method  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// forbidden - Common responses in case the access token is valid, but has not the required scopes to access a method  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryForbidden([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        #region 500: Internal Server Error

        /// <summary>
        /// Returns true if 500: Internal Server Error.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;
        /// <summary>
        /// internal server error - Common responses in case something failed at the server  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// internal server error - Common responses in case something failed at the server  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryInternalServerError([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            // This logs the failure and the status code. The caller only sees false from the Try
            // accessor.
            Logger.LogError(exception, $"An error occurred while deserializing the {{code}} response.", httpStatusCode);
        }

    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="submitStandingOrderParams"></param>
    /// <param name="pSUIPAddress"></param>
    /// <param name="pSUDeviceOS"></param>
    /// <param name="pSUUserAgent"></param>
    /// <param name="xRequestId"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateSubmitStandingOrder(SubmitStandingOrderParams submitStandingOrderParams, Option<string> pSUIPAddress, Option<string> pSUDeviceOS, Option<string> pSUUserAgent, Option<string> xRequestId)
    {
        // The submit body is required. The PSU headers and the request id are optional.
        if (submitStandingOrderParams == null)
            throw new ArgumentNullException(nameof(submitStandingOrderParams));

        // A PSU header value that is set to null is rejected before any request is built.
        if (pSUIPAddress.IsSet && pSUIPAddress.Value == null)
            throw new ArgumentNullException(nameof(pSUIPAddress));

        if (pSUDeviceOS.IsSet && pSUDeviceOS.Value == null)
            throw new ArgumentNullException(nameof(pSUDeviceOS));

        if (pSUUserAgent.IsSet && pSUUserAgent.Value == null)
            throw new ArgumentNullException(nameof(pSUUserAgent));

        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="submitStandingOrderParams"></param>
    /// <param name="pSUIPAddress"></param>
    /// <param name="pSUDeviceOS"></param>
    /// <param name="pSUUserAgent"></param>
    /// <param name="xRequestId"></param>
    private void AfterSubmitStandingOrderDefaultImplementation(ISubmitStandingOrderApiResponse apiResponseLocalVar, SubmitStandingOrderParams submitStandingOrderParams, Option<string> pSUIPAddress, Option<string> pSUDeviceOS, Option<string> pSUUserAgent, Option<string> xRequestId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="submitStandingOrderParams"></param>
    /// <param name="pSUIPAddress"></param>
    /// <param name="pSUDeviceOS"></param>
    /// <param name="pSUUserAgent"></param>
    /// <param name="xRequestId"></param>
    private void OnErrorSubmitStandingOrderDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, SubmitStandingOrderParams submitStandingOrderParams, Option<string> pSUIPAddress, Option<string> pSUDeviceOS, Option<string> pSUUserAgent, Option<string> xRequestId)
    {
        Logger.LogError(exceptionLocalVar, $"An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Submit Standing Order. 
    /// </summary>
    /// <exception cref="ArgumentNullException">Thrown when fails to make API call</exception>
    /// <param name="submitStandingOrderParams">Submit Standing Order and also Bank Standing Orders</param>
    /// <param name="pSUIPAddress">This Header contains the IP Address of the Client used to login to TPP application.  </param>
    /// <param name="pSUDeviceOS">This Header contains the Operating System of the Device used to login to TPP application.  </param>
    /// <param name="pSUUserAgent">This Header contains the exact copy of the HTTP User Agent header field sent with the request between PSU and TPP.  </param>
    /// <param name="xRequestId">This Header is analog to the HttpHeader X-Request-Id that can be  used for tracing requests through all layers of the zaldaTec infrastructure. Zaldatec will store  this header (if provided) in logs and pass it on on requests to the bank.  </param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISubmitStandingOrderApiResponse</returns>
    public async System.Threading.Tasks.Task<ISubmitStandingOrderApiResponse?> SubmitStandingOrderOrDefaultAsync(io.zaldatec.access.Model.SubmitStandingOrderParams submitStandingOrderParams, Option<string> pSUIPAddress = default, Option<string> pSUDeviceOS = default, Option<string> pSUUserAgent = default, Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
    {
        try
        {
            // Any exception, including validation and cancellation, becomes null here.
            return await SubmitStandingOrderAsync(submitStandingOrderParams, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Submit Standing Order. 
    /// </summary>
    /// <exception cref="ArgumentNullException">Thrown when fails to make API call</exception>
    /// <param name="submitStandingOrderParams">Submit Standing Order and also Bank Standing Orders</param>
    /// <param name="pSUIPAddress">This Header contains the IP Address of the Client used to login to TPP application.  </param>
    /// <param name="pSUDeviceOS">This Header contains the Operating System of the Device used to login to TPP application.  </param>
    /// <param name="pSUUserAgent">This Header contains the exact copy of the HTTP User Agent header field sent with the request between PSU and TPP.  </param>
    /// <param name="xRequestId">This Header is analog to the HttpHeader X-Request-Id that can be  used for tracing requests through all layers of the zaldaTec infrastructure. Zaldatec will store  this header (if provided) in logs and pass it on on requests to the bank.  </param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISubmitStandingOrderApiResponse</returns>
    public async System.Threading.Tasks.Task<ISubmitStandingOrderApiResponse> SubmitStandingOrderAsync(io.zaldatec.access.Model.SubmitStandingOrderParams submitStandingOrderParams, Option<string> pSUIPAddress = default, Option<string> pSUDeviceOS = default, Option<string> pSUUserAgent = default, Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateSubmitStandingOrder(submitStandingOrderParams, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xRequestId);
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = $"/api/v2/standingOrders/submit";
                // The PSU headers are added only when set. Headers.Add validates the value format
                // and throws on bad input, and that exception goes through the catch below.
                if (pSUIPAddress.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("PSU-IP-Address", io.zaldatec.access.Client.ClientUtils.ParameterToString(pSUIPAddress.Value)); // header parameter

                if (pSUDeviceOS.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("PSU-Device-OS", io.zaldatec.access.Client.ClientUtils.ParameterToString(pSUDeviceOS.Value)); // header parameter

                if (pSUUserAgent.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("PSU-User-Agent", io.zaldatec.access.Client.ClientUtils.ParameterToString(pSUUserAgent.Value)); // header parameter

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value)); // header parameter

                // A Stream parameter is sent as is. Anything else is serialized with the shared
                // options.
                httpRequestMessageLocalVar.Content = (object)submitStandingOrderParams is System.IO.Stream stream
                    ? new StreamContent(stream)
                    : new StringContent(System.Text.Json.JsonSerializer.Serialize(submitStandingOrderParams, _jsonSerializerOptions));
                // The tokens used for submit are tracked so a 429 rate-limits them too.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                OAuthToken tokenLocalVarOAuth = (OAuthToken)await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVarOAuth);
                tokenLocalVarOAuth.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                OAuthToken tokenLocalVarOAuth2 = (OAuthToken)await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVarOAuth2);
                tokenLocalVarOAuth2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                string? selectedContentTypeLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });

                // The JSON content type is applied only when a body exists.
                if (selectedContentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(selectedContentTypeLocalVar);

                // The response is requested as JSON, matching every typed accessor on the response
                // class.
                string? selectedAcceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (selectedAcceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(
                    new MediaTypeWithQualityHeaderValue(selectedAcceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Post;


                // This is stamped right before sending, so the logged duration excludes request
                // building.
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    // The body is buffered before the response is disposed, because the accessors
                    // read it afterwards.
                    var rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The submit route is recorded for the log line and the event handlers.
                    var apiResponseLocalVar = new SubmitStandingOrderApiResponse(LoggerFactoryExtensions.CreateLogger<SubmitStandingOrderApiResponse>(LoggerFactory), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/standingOrders/submit", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterSubmitStandingOrderDefaultImplementation(apiResponseLocalVar, submitStandingOrderParams, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xRequestId);
                    Events.ExecuteOnSubmitStandingOrder(apiResponseLocalVar);
                    // A 429 from submit is returned, not thrown, after the tokens begin their rate
                    // limit.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            OnErrorSubmitStandingOrderDefaultImplementation(e, "/api/v2/standingOrders/submit", uriBuilderLocalVar.Path, submitStandingOrderParams, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xRequestId);
            Events.ExecuteOnErrorSubmitStandingOrder(e);
            // The rethrow lets the OrDefault variant map the failure to null.
            throw;
        }
    }

    /// <summary>
    /// The class  containing the data retrieved from the server.
    /// </summary>
    public class SubmitStandingOrderApiResponse : ApiResponse, ISubmitStandingOrderApiResponse
    {
        public ILogger<SubmitStandingOrderApiResponse> Logger { get; }

        public SubmitStandingOrderApiResponse(ILogger<SubmitStandingOrderApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }
        #region 200: OK

        /// <summary>
        /// Returns true if 200: OK.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;
        /// <summary>
        /// ok - Response in case the standing order has been created successfully at the bank  
        /// </summary>
        /// <returns><see cref="StandingOrder"/></returns>
        public StandingOrder? Ok()
        {
            // A successful submit is reported with 200 rather than the 201 that create uses.
            if (!IsOk)
                return null;

            // The 200 body is parsed as the submitted StandingOrder.
            return JsonSerializer.Deserialize<StandingOrder>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// ok - Response in case the standing order has been created successfully at the bank  
        /// </summary>
        /// <returns><see cref="StandingOrder"/></returns>
        public bool TryOk([NotNullWhen(true)]out StandingOrder? result)
        {
            // This starts as null so a caught exception leaves a consistent false result.
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }
            return result is not null;
        }
        #endregion
        #region 400: Bad request

        /// <summary>
        /// Returns true if 400: Bad request.
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;
        /// <summary>
        /// bad request - Common responses in case the request could not be processed due to wrong credentials or missing / wrongly formatted data  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// bad request - Common responses in case the request could not be processed due to wrong credentials or missing / wrongly formatted data  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryBadRequest([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        #region 401: Unauthorized

        /// <summary>
        /// Returns true if 401: Unauthorized.
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;
        /// <summary>
        /// unauthorized - Common responses in case the access token is invalid or expired  
        /// </summary>
        /// <returns><see cref="BadCredentialsError"/></returns>
        public BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// unauthorized - Common responses in case the access token is invalid or expired  
        /// </summary>
        /// <returns><see cref="BadCredentialsError"/></returns>
        public bool TryUnauthorized([NotNullWhen(true)]out BadCredentialsError? result)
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
            return result is not null;
        }
        #endregion
        #region 403: Forbidden

        /// <summary>
        /// Returns true if 403: Forbidden.
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;
        /// <summary>
        /// forbidden - Common responses in case the access token is valid, but has not the required scopes to access a method  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// forbidden - Common responses in case the access token is valid, but has not the required scopes to access a method  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryForbidden([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        #region 404: Not Found

        /// <summary>
        /// Returns true if 404: Not Found.
        /// </summary>
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;
        /// <summary>
        /// not found  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? NotFound()
        {
            if (!IsNotFound)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// not found  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryNotFound([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        #region 422: Unprocessable Content

        /// <summary>
        /// Returns true if 422: Unprocessable Content.
        /// </summary>
        public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;
        /// <summary>
        /// unprocessable content - Common responses in case the API call is invalid in context of zaldaTec  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? UnprocessableContent()
        {
            if (!IsUnprocessableContent)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// unprocessable content - Common responses in case the API call is invalid in context of zaldaTec  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryUnprocessableContent([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        #region 500: Internal Server Error

        /// <summary>
        /// Returns true if 500: Internal Server Error.
        /// </summary>
        public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;
        /// <summary>
        /// internal server error - Common responses in case something failed at the server  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// internal server error - Common responses in case something failed at the server  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryInternalServerError([NotNullWhen(true)]out ErrorMessage? result)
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
            return result is not null;
        }
        #endregion
        #region 501: Not Implemented

        /// <summary>
        /// Returns true if 501: Not Implemented.
        /// </summary>
        public bool IsNotImplemented => HttpStatusCode.NotImplemented == StatusCode;
        /// <summary>
        /// not implemented  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? NotImplemented()
        {
            // A 501 body is read as an ErrorMessage, like the other error statuses.
            if (!IsNotImplemented)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// not implemented  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryNotImplemented([NotNullWhen(true)]out ErrorMessage? result)
        {
            result = null;
            try
            {
                result = NotImplemented();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotImplemented);
            }
            return result is not null;
        }
        #endregion
        #region 510: Not Extended

        /// <summary>
        /// Returns true if 510: Not Extended.
        /// </summary>
        public bool IsCustomHttpStatusCode510 => HttpStatusCode.NotExtended == StatusCode;
        /// <summary>
        /// Internal error: The bank did not accept/expect the requested standing order. See message var for more information.  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public ErrorMessage? CustomHttpStatusCode510()
        {
            // This returns null unless the status is exactly 510.
            if (!IsCustomHttpStatusCode510)
                return null;

            return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Internal error: The bank did not accept/expect the requested standing order. See message var for more information.  
        /// </summary>
        /// <returns><see cref="ErrorMessage"/></returns>
        public bool TryCustomHttpStatusCode510([NotNullWhen(true)]out ErrorMessage? result)
        {
            // False covers a different status, an unparseable body, or a JSON null body.
            result = null;
            try
            {
                result = CustomHttpStatusCode510();
            }
            catch (Exception e)
            {
                // Parse failures for the 510 body are logged with the status code instead of being
                // thrown.
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotExtended);
            }
            return result is not null;
        }
        #endregion
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            // The {code} placeholder, kept literal by the doubled braces, is filled with the
            // status code.
            Logger.LogError(exception, $"An error occurred while deserializing the {{code}} response.", httpStatusCode);
        }

    }

}
