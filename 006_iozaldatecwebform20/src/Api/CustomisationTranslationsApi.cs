using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.Logging;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Client;
using io.zaldatec.web_form_20.Model;

namespace io.zaldatec.web_form_20.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class CustomisationTranslationsApi : ICustomisationTranslationsApi
    {
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory used for creating sub-loggers for API responses.
        /// </summary>
        public Microsoft.Extensions.Logging.ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger instance.
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<CustomisationTranslationsApi> Logger { get; }

        /// <inheritdoc cref="IApi.HttpClient"/>
        public HttpClient HttpClient { get; }

        /// <inheritdoc cref="ICustomisationTranslationsApi.Events"/>
        public CustomisationTranslationsApiEvents Events { get; }

        /// <inheritdoc cref="IApi.OauthTokenProvider"/>
        public TokenProvider<OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomisationTranslationsApi" /> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="loggerFactory"></param>
        /// <param name="httpClient"></param>
        /// <param name="jsonSerializerOptionsProvider"></param>
        /// <param name="customisationTranslationsApiEvents"></param>
        /// <param name="oauthTokenProvider"></param>
        public CustomisationTranslationsApi(Microsoft.Extensions.Logging.ILogger<CustomisationTranslationsApi> logger, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, CustomisationTranslationsApiEvents customisationTranslationsApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
        {
            // The options are taken once and shared by every request and response of this
            // instance, so later changes to the provider are not seen here.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            Logger = LoggerFactory.CreateLogger<CustomisationTranslationsApi>();
            HttpClient = httpClient;
            Events = customisationTranslationsApiEvents;
            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="createTranslationDetails"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateCreateTranslation(CreateTranslationDetails createTranslationDetails)
        {
            // Only null is rejected. An object with empty fields is still sent, and any checks are
            // left to the server.
            if (createTranslationDetails == null)
                throw new ArgumentNullException(nameof(createTranslationDetails));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="createTranslationDetails"></param>
        /// <param name="apiResponseLocalVar"></param>
        private void AfterCreateTranslationDefaultImplementation(ICreateTranslationApiResponse apiResponseLocalVar, CreateTranslationDetails createTranslationDetails)
        {
            // The first value is the elapsed time in seconds, left-aligned in nine characters. For
            // example, a 250 ms call logs as "0.25     ".
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="createTranslationDetails"></param>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <returns></returns>
        private void OnErrorCreateTranslationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, CreateTranslationDetails createTranslationDetails)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Creates a new translation set
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="createTranslationDetails"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateTranslationApiResponse</returns>
        public async Task<ICreateTranslationApiResponse> CreateTranslationOrDefaultAsync(CreateTranslationDetails createTranslationDetails, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Every exception is swallowed here, including ArgumentNullException and
                // OperationCanceledException, and null is returned instead. The error log and
                // error event in CreateTranslationAsync have already run by then.
                return await CreateTranslationAsync(createTranslationDetails, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
#pragma warning disable CA1031
                // Returning null means a caller cannot tell a failed send from a cancelled one.
                // Only answered requests come back as a response object.
                return default;
#pragma warning restore CA1031
            }
        }

        /// <summary>
        /// Creates a new translation set
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="createTranslationDetails"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateTranslationApiResponse</returns>
        public async Task<ICreateTranslationApiResponse> CreateTranslationAsync(CreateTranslationDetails createTranslationDetails, System.Threading.CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateCreateTranslation(createTranslationDetails);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the host, port and scheme are taken from BaseAddress. Any path on the
                    // base address is dropped, and every request goes to the absolute path set
                    // below.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    uriBuilderLocalVar.Path = $"/api/translations";

                    switch (createTranslationDetails as object)
                    {
                        case System.IO.Stream s:
                            httpRequestMessageLocalVar.Content = new StreamContent(s);
                            break;
                        default:
                            // The body is serialised with the shared options, so naming and
                            // converter settings match the ones the response classes use to read
                            // replies back.
                            httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(createTranslationDetails, _jsonSerializerOptions));
                            break;
                    }

                    // This collects every token attached to the request, so that a 429 answer can
                    // pause each of them. There is one token today, but the loop below does not
                    // depend on that.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // RequestUri is fixed here. Changes to the builder after this line do not
                    // reach the request.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        // The token is awaited before the request is sent. If the provider waits
                        // while a token is rate limited, that wait happens here. A cancellation at
                        // this point goes through the catch below like any other failure.
                        OAuthToken tokenLocalVar = await OauthTokenProvider.GetAsync(System.String.Empty, cancellationToken).ConfigureAwait(false);

                        tokenBaseLocalVars.Add(tokenLocalVar);

                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, System.String.Empty);
                    }

                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[]{"application/json"});

                    // The Content-Type header is set only when there is a body. Headers on null
                    // content would throw.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[]{"application/json"});

                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // The method is set last, but HttpClient reads it only at send time, so the
                    // order of these assignments does not matter.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // This timestamp is taken just before sending, so the duration logged later
                    // covers the send and the full read of the body, but not getting the token.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    // make the HTTP request
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read fully into a string while the response is still open.
                        // Once the using block disposes the message, the response object no longer
                        // needs it, and the Is/Try accessors can be called afterwards.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        CreateTranslationApiResponse apiResponseLocalVar = new CreateTranslationApiResponse(LoggerFactory.CreateLogger<CreateTranslationApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/translations", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterCreateTranslationDefaultImplementation(apiResponseLocalVar, createTranslationDetails);

                        // The order is: log, then raise the success event, then apply the rate
                        // limit. If an event handler throws, control goes to the catch block. The
                        // error event is then raised for a request that did get an answer, and the
                        // token is not paused.
                        Events.ExecuteOnCreateTranslation(apiResponseLocalVar);

                        switch (apiResponseLocalVar.StatusCode)
                        {
                            // A 429 answer is still returned to the caller as a normal response.
                            // The only extra step is to put the token that carried the request
                            // into its rate-limit state, so that later calls using it are held
                            // back.
                            case System.Net.HttpStatusCode.TooManyRequests:
                                foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                {
                                    tokenBase.BeginRateLimit();
                                }
                                break;
                            default:
                                break;
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error path logs, raises the error event and rethrows. Callers of the plain
                // Async method therefore always see the original exception. If the failure
                // happened before the path was assigned, for example a null argument, the path
                // passed here is still the UriBuilder default.
                OnErrorCreateTranslationDefaultImplementation(e, "/api/translations", uriBuilderLocalVar.Path, createTranslationDetails);
                Events.ExecuteOnErrorCreateTranslation(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private void ValidateDeleteTranslation(string id)
        {
            // Only null is rejected. An empty id passes and is substituted into the path as an
            // empty segment.
            if (id == null)
                throw new ArgumentNullException(nameof(id));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="id"></param>
        /// <param name="apiResponseLocalVar"></param>
        private void AfterDeleteTranslationDefaultImplementation(IDeleteTranslationApiResponse apiResponseLocalVar, string id)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="id"></param>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <returns></returns>
        private void OnErrorDeleteTranslationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string id)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Deletes the referenced translation set
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">id of the translation</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteTranslationApiResponse</returns>
        public async Task<IDeleteTranslationApiResponse> DeleteTranslationOrDefaultAsync(string id, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception, including cancellation or a null id, becomes a null result.
                // Logging and the error event have already happened inside DeleteTranslationAsync.
                return await DeleteTranslationAsync(id, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
#pragma warning disable CA1031
                return default;
#pragma warning restore CA1031
            }
        }

        /// <summary>
        /// Deletes the referenced translation set
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">id of the translation</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteTranslationApiResponse</returns>
        public async Task<IDeleteTranslationApiResponse> DeleteTranslationAsync(string id, System.Threading.CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateDeleteTranslation(id);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    uriBuilderLocalVar.Path = "/api/translations/{id}";
                    // UriBuilder escapes the braces of the "{id}" template when Path is assigned,
                    // so the placeholder must be matched in its escaped form "%7Bid%7D". Matching
                    // the literal "{id}" would leave the template in the URL. The id is escaped
                    // first, so an id such as "a/b" becomes one segment, "a%2Fb", and does not add
                    // a path level.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        OAuthToken tokenLocalVar = await OauthTokenProvider.GetAsync(System.String.Empty, cancellationToken).ConfigureAwait(false);

                        tokenBaseLocalVars.Add(tokenLocalVar);

                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, System.String.Empty);
                    }

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[]{"application/json"});

                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                    // This is the request start time. The response reports DownloadedAt minus this
                    // value as the call duration.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    // make the HTTP request
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        DeleteTranslationApiResponse apiResponseLocalVar = new DeleteTranslationApiResponse(LoggerFactory.CreateLogger<DeleteTranslationApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/translations/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterDeleteTranslationDefaultImplementation(apiResponseLocalVar, id);

                        Events.ExecuteOnDeleteTranslation(apiResponseLocalVar);

                        switch (apiResponseLocalVar.StatusCode)
                        {
                            // A 429 answer pauses the token that carried the request, and the
                            // response is still returned normally.
                            case System.Net.HttpStatusCode.TooManyRequests:
                                foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                {
                                    tokenBase.BeginRateLimit();
                                }
                                break;
                            default:
                                break;
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The template path and the expanded path are both passed here, so the error
                // handling can see which id failed.
                OnErrorDeleteTranslationDefaultImplementation(e, "/api/translations/{id}", uriBuilderLocalVar.Path, id);
                Events.ExecuteOnErrorDeleteTranslation(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private void ValidateGetTranslation(string id)
        {
            // Only null is rejected. An empty id passes and is substituted into the path as an
            // empty segment.
            if (id == null)
                throw new ArgumentNullException(nameof(id));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="id"></param>
        /// <param name="apiResponseLocalVar"></param>
        private void AfterGetTranslationDefaultImplementation(IGetTranslationApiResponse apiResponseLocalVar, string id)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="id"></param>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <returns></returns>
        private void OnErrorGetTranslationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string id)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Retrieves one translation set
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">id of the translation</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetTranslationApiResponse</returns>
        public async Task<IGetTranslationApiResponse> GetTranslationOrDefaultAsync(string id, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception, including cancellation or a null id, becomes a null result.
                // Logging and the error event have already happened inside GetTranslationAsync.
                return await GetTranslationAsync(id, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
#pragma warning disable CA1031
                return default;
#pragma warning restore CA1031
            }
        }

        /// <summary>
        /// Retrieves one translation set
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">id of the translation</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetTranslationApiResponse</returns>
        public async Task<IGetTranslationApiResponse> GetTranslationAsync(string id, System.Threading.CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetTranslation(id);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    uriBuilderLocalVar.Path = "/api/translations/{id}";
                    // UriBuilder escapes the braces of the "{id}" template when Path is assigned,
                    // so the replacement looks for "%7Bid%7D". The id is data-escaped, so slashes
                    // or spaces in it stay inside one segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        OAuthToken tokenLocalVar = await OauthTokenProvider.GetAsync(System.String.Empty, cancellationToken).ConfigureAwait(false);

                        tokenBaseLocalVars.Add(tokenLocalVar);

                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, System.String.Empty);
                    }

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[]{"application/json"});

                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // This is the request start time. The response reports DownloadedAt minus this
                    // value as the call duration.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    // make the HTTP request
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        GetTranslationApiResponse apiResponseLocalVar = new GetTranslationApiResponse(LoggerFactory.CreateLogger<GetTranslationApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/translations/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetTranslationDefaultImplementation(apiResponseLocalVar, id);

                        Events.ExecuteOnGetTranslation(apiResponseLocalVar);

                        switch (apiResponseLocalVar.StatusCode)
                        {
                            // A 429 answer pauses the token that carried the request, and the
                            // response is still returned normally.
                            case System.Net.HttpStatusCode.TooManyRequests:
                                foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                {
                                    tokenBase.BeginRateLimit();
                                }
                                break;
                            default:
                                break;
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The template path and the expanded path are both passed here, so the error
                // handling can see which id failed.
                OnErrorGetTranslationDefaultImplementation(e, "/api/translations/{id}", uriBuilderLocalVar.Path, id);
                Events.ExecuteOnErrorGetTranslation(e);
                throw;
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="apiResponseLocalVar"></param>
        private void AfterGetTranslationsDefaultImplementation(IGetTranslationsApiResponse apiResponseLocalVar, Option<int> page, Option<int> perPage)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <returns></returns>
        private void OnErrorGetTranslationsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<int> page, Option<int> perPage)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Retrieves all translation sets
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="page">Select which page should be returned. Starts at 1. (optional, default to 1)</param>
        /// <param name="perPage">Select how many rows should be return per page. (optional, default to 500)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetTranslationsApiResponse</returns>
        public async Task<IGetTranslationsApiResponse> GetTranslationsOrDefaultAsync(Option<int> page = default, Option<int> perPage = default, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception, including cancellation, becomes a null result. Logging and the
                // error event have already happened inside GetTranslationsAsync.
                return await GetTranslationsAsync(page, perPage, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
#pragma warning disable CA1031
                return default;
#pragma warning restore CA1031
            }
        }

        /// <summary>
        /// Retrieves all translation sets
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="page">Select which page should be returned. Starts at 1. (optional, default to 1)</param>
        /// <param name="perPage">Select how many rows should be return per page. (optional, default to 500)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetTranslationsApiResponse</returns>
        public async Task<IGetTranslationsApiResponse> GetTranslationsAsync(Option<int> page = default, Option<int> perPage = default, System.Threading.CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    uriBuilderLocalVar.Path = $"/api/translations";

                    // ParseQueryString on an empty string returns a collection whose ToString
                    // produces URL-encoded "key=value" pairs joined by "&". A plain
                    // NameValueCollection would not do this. For example, page 2 with perPage 50
                    // gives "page=2&perPage=50". If neither option is set, the query is empty and
                    // the server applies its own defaults.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // An option that is not set is left out of the query entirely rather than sent
                    // as 0. This lets the server defaults of page 1 and 500 rows apply.
                    if (page.IsSet)
                    {
                        parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value, "o");
                    }

                    if (perPage.IsSet)
                    {
                        parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value, "o");
                    }

                    // The query must be assigned before RequestUri is read from the builder, or
                    // the paging parameters would not be sent.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    {
                        OAuthToken tokenLocalVar = await OauthTokenProvider.GetAsync(System.String.Empty, cancellationToken).ConfigureAwait(false);

                        tokenBaseLocalVars.Add(tokenLocalVar);

                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, System.String.Empty);
                    }

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[]{"application/json"});

                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // This is the request start time. The response reports DownloadedAt minus this
                    // value as the call duration.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    // make the HTTP request
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        GetTranslationsApiResponse apiResponseLocalVar = new GetTranslationsApiResponse(LoggerFactory.CreateLogger<GetTranslationsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/translations", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetTranslationsDefaultImplementation(apiResponseLocalVar, page, perPage);

                        Events.ExecuteOnGetTranslations(apiResponseLocalVar);

                        switch (apiResponseLocalVar.StatusCode)
                        {
                            // A 429 answer pauses the token that carried the request, and the
                            // response is still returned normally.
                            case System.Net.HttpStatusCode.TooManyRequests:
                                foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                {
                                    tokenBase.BeginRateLimit();
                                }
                                break;
                            default:
                                break;
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The path passed here has no query string. The paging values travel as separate
                // arguments.
                OnErrorGetTranslationsDefaultImplementation(e, "/api/translations", uriBuilderLocalVar.Path, page, perPage);
                Events.ExecuteOnErrorGetTranslations(e);
                throw;
            }
        }

        /// <summary>
        /// A Response Interface mapping all http Status Codes to response types
        /// </summary>
        public class CreateTranslationApiResponse : ApiResponse, ICreateTranslationApiResponse
        {
            /// <summary>
            /// The logger instance.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CreateTranslationApiResponse> Logger { get; }

            /// <summary>
            /// The logger is used for creating separate log docs for each response
            /// The httpRequestMessage is accessible
            /// The httpResponseMessage is accessible
            /// The rawContent is accessible
            /// The path is accessible
            /// The requestedAt is accessible
            /// Returns isCreated
            /// Returns Created
            /// Returns TryCreated
            /// Returns isBadRequest
            /// Returns BadRequest
            /// Returns TryBadRequest
            /// Returns isUnauthorized
            /// Returns Unauthorized
            /// Returns TryUnauthorized
            /// Returns isForbidden
            /// Returns Forbidden
            /// Returns TryForbidden
            /// Returns isUnprocessableContent
            /// Returns UnprocessableContent
            /// Returns TryUnprocessableContent
            /// Returns isInternalServerError
            /// Returns InternalServerError
            /// Returns TryInternalServerError
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CreateTranslationApiResponse(Microsoft.Extensions.Logging.ILogger<CreateTranslationApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if Created
            /// </summary>
            public bool IsCreated => System.Net.HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Returns the data if available, Created
            /// </summary>
            /// <returns></returns>
            public TranslationSet? Created()
            {
                if (!IsCreated)
                    return default;

                // The stored string is re-encoded to UTF-8 for each call. Each call of Created
                // deserialises again, and no result is cached.
                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                // A JSON body of "null" yields null here, not an exception.
                return System.Text.Json.JsonSerializer.Deserialize<TranslationSet>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, Created
            /// </summary>
            /// <returns></returns>
            public bool TryCreated([NotNullWhen(true)]out TranslationSet? result)
            {
                result = default;

                try
                {
                    result = Created();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    // A malformed body is logged with the status it was read for, and the method
                    // then reports false. It does not propagate.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Created);
#pragma warning restore CA1031
                }

                // This is false when the status is not 201, when the body is the JSON literal
                // null, or when deserialisation threw. A thrown error is only logged, never
                // rethrown.
                return result != default;
            }
            /// <summary>
            /// Returns true if BadRequest
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data if available, BadRequest
            /// </summary>
            /// <returns></returns>
            public ValidationError? BadRequest()
            {
                if (!IsBadRequest)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<ValidationError>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, BadRequest
            /// </summary>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)]out ValidationError? result)
            {
                result = default;

                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                // The result is non-null only when this returns true.
                return result != default;
            }
            /// <summary>
            /// Returns true if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if available, Unauthorized
            /// </summary>
            /// <returns></returns>
            public Error? Unauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<Error>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, Unauthorized
            /// </summary>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)]out Error? result)
            {
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                return result != default;
            }
            /// <summary>
            /// Returns true if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if available, Forbidden
            /// </summary>
            /// <returns></returns>
            public Error? Forbidden()
            {
                if (!IsForbidden)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<Error>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, Forbidden
            /// </summary>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)]out Error? result)
            {
                result = default;

                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                return result != default;
            }
            /// <summary>
            /// Returns true if UnprocessableContent
            /// </summary>
            public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data if available, UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public Error? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<Error>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)]out Error? result)
            {
                result = default;

                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.UnprocessableEntity);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                return result != default;
            }
            /// <summary>
            /// Returns true if InternalServerError
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data if available, InternalServerError
            /// </summary>
            /// <returns></returns>
            public Error? InternalServerError()
            {
                if (!IsInternalServerError)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<Error>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, InternalServerError
            /// </summary>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)]out Error? result)
            {
                result = default;

                try
                {
                    result = InternalServerError();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                return result != default;
            }
            /// <summary>
            /// Failures from the Try accessors end here. They are logged at error level with the
            /// status being read, and the caller sees only false.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Response Interface mapping all http Status Codes to response types
        /// </summary>
        public class DeleteTranslationApiResponse : ApiResponse, IDeleteTranslationApiResponse
        {
            /// <summary>
            /// The logger instance.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DeleteTranslationApiResponse> Logger { get; }

            /// <summary>
            /// The logger is used for creating separate log docs for each response
            /// The httpRequestMessage is accessible
            /// The httpResponseMessage is accessible
            /// The rawContent is accessible
            /// The path is accessible
            /// The requestedAt is accessible
            /// Returns isUnauthorized
            /// Returns Unauthorized
            /// Returns TryUnauthorized
            /// Returns isForbidden
            /// Returns Forbidden
            /// Returns TryForbidden
            /// Returns isNotFound
            /// Returns NotFound
            /// Returns TryNotFound
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DeleteTranslationApiResponse(Microsoft.Extensions.Logging.ILogger<DeleteTranslationApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            /// <summary>
            /// Returns true if Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
            /// <summary>
            /// Returns true if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if available, Unauthorized
            /// </summary>
            /// <returns></returns>
            public Error? Unauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<Error>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, Unauthorized
            /// </summary>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)]out Error? result)
            {
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                return result != default;
            }
            /// <summary>
            /// Returns true if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if available, Forbidden
            /// </summary>
            /// <returns></returns>
            public Error? Forbidden()
            {
                if (!IsForbidden)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<Error>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, Forbidden
            /// </summary>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)]out Error? result)
            {
                result = default;

                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                return result != default;
            }
            /// <summary>
            /// Returns true if NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if available, NotFound
            /// </summary>
            /// <returns></returns>
            public Error? NotFound()
            {
                if (!IsNotFound)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<Error>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, NotFound
            /// </summary>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)]out Error? result)
            {
                result = default;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                return result != default;
            }
            /// <summary>
            /// Failures from the Try accessors end here. They are logged with the status being
            /// read, and the caller sees only false.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Response Interface mapping all http Status Codes to response types
        /// </summary>
        public class GetTranslationApiResponse : ApiResponse, IGetTranslationApiResponse
        {
            /// <summary>
            /// The logger instance.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetTranslationApiResponse> Logger { get; }

            /// <summary>
            /// The logger is used for creating separate log docs for each response
            /// The httpRequestMessage is accessible
            /// The httpResponseMessage is accessible
            /// The rawContent is accessible
            /// The path is accessible
            /// The requestedAt is accessible
            /// Returns isOk
            /// Returns Ok
            /// Returns TryOk
            /// Returns isUnauthorized
            /// Returns Unauthorized
            /// Returns TryUnauthorized
            /// Returns isForbidden
            /// Returns Forbidden
            /// Returns TryForbidden
            /// Returns isNotFound
            /// Returns NotFound
            /// Returns TryNotFound
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetTranslationApiResponse(Microsoft.Extensions.Logging.ILogger<GetTranslationApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if available, Ok
            /// </summary>
            /// <returns></returns>
            public TranslationSet? Ok()
            {
                if (!IsOk)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                // A JSON body of "null" yields null here, and TryOk then reports false.
                return System.Text.Json.JsonSerializer.Deserialize<TranslationSet>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, Ok
            /// </summary>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)]out TranslationSet? result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
#pragma warning restore CA1031
                }

                // This is false for any status other than 200, a null body or a body that does not
                // parse.
                return result != default;
            }
            /// <summary>
            /// Returns true if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if available, Unauthorized
            /// </summary>
            /// <returns></returns>
            public Error? Unauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<Error>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, Unauthorized
            /// </summary>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)]out Error? result)
            {
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                return result != default;
            }
            /// <summary>
            /// Returns true if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if available, Forbidden
            /// </summary>
            /// <returns></returns>
            public Error? Forbidden()
            {
                if (!IsForbidden)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<Error>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, Forbidden
            /// </summary>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)]out Error? result)
            {
                result = default;

                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                return result != default;
            }
            /// <summary>
            /// Returns true if NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if available, NotFound
            /// </summary>
            /// <returns></returns>
            public Error? NotFound()
            {
                if (!IsNotFound)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<Error>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, NotFound
            /// </summary>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)]out Error? result)
            {
                result = default;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                return result != default;
            }
            /// <summary>
            /// Failures from the Try accessors end here. They are logged with the status being
            /// read, and the caller sees only false.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Response Interface mapping all http Status Codes to response types
        /// </summary>
        public class GetTranslationsApiResponse : ApiResponse, IGetTranslationsApiResponse
        {
            /// <summary>
            /// The logger instance.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetTranslationsApiResponse> Logger { get; }

            /// <summary>
            /// The logger is used for creating separate log docs for each response
            /// The httpRequestMessage is accessible
            /// The httpResponseMessage is accessible
            /// The rawContent is accessible
            /// The path is accessible
            /// The requestedAt is accessible
            /// Returns isOk
            /// Returns Ok
            /// Returns TryOk
            /// Returns isBadRequest
            /// Returns BadRequest
            /// Returns TryBadRequest
            /// Returns isUnauthorized
            /// Returns Unauthorized
            /// Returns TryUnauthorized
            /// Returns isForbidden
            /// Returns Forbidden
            /// Returns TryForbidden
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetTranslationsApiResponse(Microsoft.Extensions.Logging.ILogger<GetTranslationsApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if available, Ok
            /// </summary>
            /// <returns></returns>
            public TranslationSetsPage? Ok()
            {
                if (!IsOk)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                // This deserialises only the single page that was requested. Fetching the
                // following pages is up to the caller.
                return System.Text.Json.JsonSerializer.Deserialize<TranslationSetsPage>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, Ok
            /// </summary>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)]out TranslationSetsPage? result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
#pragma warning restore CA1031
                }

                // This is false for any status other than 200, a null body or a body that does not
                // parse.
                return result != default;
            }
            /// <summary>
            /// Returns true if BadRequest
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data if available, BadRequest
            /// </summary>
            /// <returns></returns>
            public ValidationError? BadRequest()
            {
                if (!IsBadRequest)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<ValidationError>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, BadRequest
            /// </summary>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)]out ValidationError? result)
            {
                result = default;

                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                return result != default;
            }
            /// <summary>
            /// Returns true if Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if available, Unauthorized
            /// </summary>
            /// <returns></returns>
            public Error? Unauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<Error>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, Unauthorized
            /// </summary>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)]out Error? result)
            {
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                return result != default;
            }
            /// <summary>
            /// Returns true if Forbidden
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if available, Forbidden
            /// </summary>
            /// <returns></returns>
            public Error? Forbidden()
            {
                if (!IsForbidden)
                    return default;

                System.Text.Json.Utf8JsonReader utf8JsonReaderLocalVar = new System.Text.Json.Utf8JsonReader(System.Text.Encoding.UTF8.GetBytes(RawContent));
                return System.Text.Json.JsonSerializer.Deserialize<Error>(ref utf8JsonReaderLocalVar, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if available, Forbidden
            /// </summary>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)]out Error? result)
            {
                result = default;

                try
                {
                    result = Forbidden();
                }
                catch (Exception e)
                {
#pragma warning disable CA1031
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
#pragma warning restore CA1031
                }

                // This is false for any other status, a null body or a body that does not parse.
                return result != default;
            }
            /// <summary>
            /// Failures from the Try accessors end here. They are logged with the status being
            /// read, and the caller sees only false.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
