using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;

using io.zaldatec.common.Client;

using Microsoft.Extensions.Logging;

using io.zaldatec.kyc.Client;

namespace io.zaldatec.kyc.Api;

// <summary>Represents a collection of functions to interact with the API endpoints</summary>
public sealed class IdentAndPayApi : IIdentAndPayApi
{
    /// <summary>
    /// Set once from the options provider in the constructor and shared by every request body and
    /// every response parser built here.
    /// </summary>
    private JsonSerializerOptions _jsonSerializerOptions;

    /// <summary>The logger factory</summary>
    public ILoggerFactory LoggerFactory { get; }

    /// <summary>The logger</summary>
    public ILogger<IdentAndPayApi> Logger { get; }

    /// <summary>The HTTP client</summary>
    public HttpClient HttpClient { get; }

    /// <summary>The events for this API</summary>
    public IdentAndPayApiEvents Events { get; }

    /// <summary>The token provider for OAuthToken</summary>
    public TokenProvider<OAuthToken> OauthTokenProvider { get; }

    /// <summary>Initializes a new instance of the <see cref="IdentAndPayApi" /> class.</summary>
    /// <param name="loggerFactory"></param>
    /// <param name="logger"></param>
    /// <param name="httpClient">An instance of <seealso cref="HttpClient" />.</param>
    /// <param name="jsonSerializerOptionsProvider"></param>
    /// <param name="identAndPayApiEvents"></param>
    /// <param name="oauthTokenProvider"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public IdentAndPayApi(ILogger<IdentAndPayApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, IdentAndPayApiEvents identAndPayApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
    {
        // The options instance is passed on to each response object, so request and response JSON
        // use the same naming and converter settings.
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        LoggerFactory = loggerFactory;
        // Logger comes from the factory, so the logger argument has no effect on what this class
        // logs.
        Logger = loggerFactory.CreateLogger<IdentAndPayApi>();
        HttpClient = httpClient;
        Events = identAndPayApiEvents;
        OauthTokenProvider = oauthTokenProvider;
    }

    /// <summary>
    /// Validates Parameters and optionally modifies the
    /// <see cref="IdentAndPayCreateParams" />.
    /// </summary>
    /// <param name="identAndPayCreateParams"></param>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateCreateIdentAndPay(Model.IdentAndPayCreateParams identAndPayCreateParams)
    {
        // A null body is rejected before any URI is built or token fetched, so the catch block
        // logs it with the path still unset.
        if (identAndPayCreateParams == null)
            throw new ArgumentNullException(nameof(identAndPayCreateParams));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="processToken">Your unique reference to the current KYC process. Make sure that this token is really unique, i.e. has not been used for another customer in the past. A type 4 UUID (i.e. random UUID) is recommended.</param>
    /// <param name="identAndPayCreateParams"></param>
    private void AfterCreateIdentAndPayDefaultImplementation(ICreateIdentAndPayApiResponse apiResponseLocalVar, Guid processToken, Model.IdentAndPayCreateParams identAndPayCreateParams)
    {
        // Logs elapsed seconds between request and download, then the status code, one line per
        // completed call.
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, ((IApiResponse)apiResponseLocalVar).StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="processToken">Your unique reference to the current KYC process. Make sure that this token is really unique, i.e. has not been used for another customer in the past. A type 4 UUID (i.e. random UUID) is recommended.</param>
    /// <param name="identAndPayCreateParams"></param>
    private void OnErrorCreateIdentAndPayDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid processToken, Model.IdentAndPayCreateParams identAndPayCreateParams)
    {
        // Only logs; the caller's catch block still raises the error event and rethrows.
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// <br />
    /// Calls <see cref="CreateIdentAndPayAsync" /> but catches any exceptions and returns null instead.
    /// </summary>
    /// <param name="processToken">Your unique reference to the current KYC process. Make sure that this token is really unique, i.e. has not been used for another customer in the past. A type 4 UUID (i.e. random UUID) is recommended.</param>
    /// <param name="identAndPayCreateParams"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns></returns>
    public async Task<ICreateIdentAndPayApiResponse?> CreateIdentAndPayOrDefaultAsync(Guid processToken, Model.IdentAndPayCreateParams identAndPayCreateParams, CancellationToken cancellationToken = default)
    {
        // Any exception becomes null, including cancellation and argument errors. The inner call
        // has already logged it and raised the error event.
        try
        {
            return await CreateIdentAndPayAsync(processToken, identAndPayCreateParams, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// <br />
    /// POST /identAndPay/{processToken}
    /// <br />
    /// Create a new IdentAndPay process.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="processToken">Your unique reference to the current KYC process. Make sure that this token is really unique, i.e. has not been used for another customer in the past. A type 4 UUID (i.e. random UUID) is recommended.</param>
    /// <param name="identAndPayCreateParams"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns></returns>
    public async Task<ICreateIdentAndPayApiResponse> CreateIdentAndPayAsync(Guid processToken, Model.IdentAndPayCreateParams identAndPayCreateParams, CancellationToken cancellationToken = default)
    {
        // Declared outside the try so the catch block can log the path built so far.
        var uriBuilderLocalVar = new UriBuilder();
        try
        {
            // Validation runs inside the try, so an invalid argument also goes through the error
            // logging and event before it is rethrown.
            ValidateCreateIdentAndPay(identAndPayCreateParams);

            // Disposed at the end of the method; the response object keeps a reference to it, so
            // read what you need before relying on it later.
            using var httpRequestMessageLocalVar = new HttpRequestMessage();
            // BaseAddress must be set on the injected HttpClient; when it is null this throws and
            // is logged like any other failure.
            uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/identAndPay/{processToken}" : HttpClient.BaseAddress.AbsolutePath + "/identAndPay/{processToken}";
            // The Path setter stores the braces escaped as %7B and %7D, so the placeholder has to
            // be matched in that escaped form. A Guid prints as 36 hex digits and hyphens, so
            // escaping it leaves it unchanged.
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprocessToken%7D", Uri.EscapeDataString(processToken.ToString()));

            // A body that is already a Stream is sent as is. Anything else is serialized to JSON
            // with the shared options.
            httpRequestMessageLocalVar.Content = (identAndPayCreateParams as object) is Stream s ? (httpRequestMessageLocalVar.Content = new StreamContent(s)) : (httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(identAndPayCreateParams, _jsonSerializerOptions)));

            // Collects every token used on this request so a 429 can put each one into its
            // rate-limit state.
            var tokenBaseLocalVars = new List<TokenBase>();
            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            // The token is fetched only after the URI is complete. The empty string argument is
            // passed through unchanged.
            var oauthTokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(oauthTokenLocalVar);
            // Attaches the token to the request headers; the empty string is passed through as
            // given.
            oauthTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

            var acceptLocalVars = new[]
            {
                "application/json"
            };
            // Sets Content-Type on the body, which is why the content has to exist first.
            var accept = ClientUtils.SelectHeaderContentType(acceptLocalVars);
            // Content is always set on this path; the null check only guards the header
            // assignment.
            if (accept != null && httpRequestMessageLocalVar.Content != null)
                httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(accept);

            var acceptLocalVars1 = new[]
            {
                "application/json"
            };
            // Only the chosen type is added to Accept, even when several are listed.
            var accept1 = ClientUtils.SelectHeaderAccept(acceptLocalVars1);
            if (accept1 != null)
                httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(accept1));

            httpRequestMessageLocalVar.Method = HttpMethod.Post;

            // Taken right before sending, so the logged duration covers both the send and the body
            // read.
            var requestedAtLocalVar = DateTime.UtcNow;
            // The response is disposed when the method returns, so the body is read into a string
            // here first.
            using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
            // Error responses are read too. SendAsync does not throw on 4xx or 5xx, so those
            // statuses reach the caller as response objects.
            var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

            // The path template, not the filled path, is stored, so every call to this endpoint
            // logs under the same path.
            var apiResponseLocalVar = new CreateIdentAndPayApiResponse(LoggerFactory.CreateLogger<CreateIdentAndPayApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/identAndPay/{processToken}", requestedAtLocalVar, _jsonSerializerOptions);

            // Logging runs before the events, so a throwing event handler still leaves a timing
            // line behind.
            AfterCreateIdentAndPayDefaultImplementation(apiResponseLocalVar, processToken, identAndPayCreateParams);

            // An exception thrown from a handler is caught below and then reported through the
            // error event as well.
            Events.ExecuteOnCreateIdentAndPay(apiResponseLocalVar);

            // A 429 is still returned as a normal response and is not thrown. Only the tokens are
            // marked, so later calls can hold back.
            if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
            {
                foreach (var tokenBase in tokenBaseLocalVars)
                {
                    tokenBase.BeginRateLimit();
                }
            }

            return apiResponseLocalVar;
        }
        catch(Exception e)
        {
            // The filled path is logged, or an incomplete one if the failure came before the URI
            // was set.
            OnErrorCreateIdentAndPayDefaultImplementation(e, "/identAndPay/{processToken}", uriBuilderLocalVar.Path, processToken, identAndPayCreateParams);
            Events.ExecuteOnErrorCreateIdentAndPay(e);
            // A bare throw keeps the original stack trace.
            throw;
        }
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="processToken">Your unique reference to the current KYC process. Make sure that this token is really unique, i.e. has not been used for another customer in the past. A type 4 UUID (i.e. random UUID) is recommended.</param>
    private void AfterGetIdentAndPayDefaultImplementation(IGetIdentAndPayApiResponse apiResponseLocalVar, Guid processToken)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, ((IApiResponse)apiResponseLocalVar).StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="processToken">Your unique reference to the current KYC process. Make sure that this token is really unique, i.e. has not been used for another customer in the past. A type 4 UUID (i.e. random UUID) is recommended.</param>
    private void OnErrorGetIdentAndPayDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid processToken)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// <br />
    /// Calls <see cref="GetIdentAndPayAsync" /> but catches any exceptions and returns null instead.
    /// </summary>
    /// <param name="processToken">Your unique reference to the current KYC process. Make sure that this token is really unique, i.e. has not been used for another customer in the past. A type 4 UUID (i.e. random UUID) is recommended.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns></returns>
    public async Task<IGetIdentAndPayApiResponse?> GetIdentAndPayOrDefaultAsync(Guid processToken, CancellationToken cancellationToken = default)
    {
        try
        {
            return await GetIdentAndPayAsync(processToken, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// <br />
    /// GET /identAndPay/{processToken}
    /// <br />
    /// Get the results of an IdentAndPay process
    /// <br />
    /// Retrieve the outcome of an IdentAndPay process. If the process is completed, it returns the results of the ident and pay steps.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="processToken">Your unique reference to the current KYC process. Make sure that this token is really unique, i.e. has not been used for another customer in the past. A type 4 UUID (i.e. random UUID) is recommended.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns></returns>
    public async Task<IGetIdentAndPayApiResponse> GetIdentAndPayAsync(Guid processToken, CancellationToken cancellationToken = default)
    {
        // Declared outside the try so the catch block can log the path built so far.
        var uriBuilderLocalVar = new UriBuilder();
        try
        {
            using var httpRequestMessageLocalVar = new HttpRequestMessage();
            uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // Same path rule as the create call, with no body and no validation step, because a
            // Guid cannot be null.
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/identAndPay/{processToken}" : HttpClient.BaseAddress.AbsolutePath + "/identAndPay/{processToken}";
            // Matches the escaped placeholder, for the same reason as in the create call.
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprocessToken%7D", Uri.EscapeDataString(processToken.ToString()));

            var tokenBaseLocalVars = new List<TokenBase>();
            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            var oauthTokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(oauthTokenLocalVar);
            oauthTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

            var acceptLocalVars = new[]
            {
                "application/json"
            };
            // Only Accept is set here; a GET carries no body, so there is no Content-Type.
            var accept = ClientUtils.SelectHeaderAccept(acceptLocalVars);
            if (accept != null)
                httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(accept));

            httpRequestMessageLocalVar.Method = HttpMethod.Get;

            // Timestamp taken just before sending, so the logged time includes the body read.
            var requestedAtLocalVar = DateTime.UtcNow;
            using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
            var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

            var apiResponseLocalVar = new GetIdentAndPayApiResponse(LoggerFactory.CreateLogger<GetIdentAndPayApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/identAndPay/{processToken}", requestedAtLocalVar, _jsonSerializerOptions);

            AfterGetIdentAndPayDefaultImplementation(apiResponseLocalVar, processToken);

            Events.ExecuteOnGetIdentAndPay(apiResponseLocalVar);

            // A 429 result is returned, not thrown; only the tokens used here are marked.
            if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
            {
                foreach (var tokenBase in tokenBaseLocalVars)
                {
                    tokenBase.BeginRateLimit();
                }
            }

            return apiResponseLocalVar;
        }
        catch(Exception e)
        {
            // Logged with the template and the actual path, then the exception is rethrown.
            OnErrorGetIdentAndPayDefaultImplementation(e, "/identAndPay/{processToken}", uriBuilderLocalVar.Path, processToken);
            Events.ExecuteOnErrorGetIdentAndPay(e);
            throw;
        }
    }

    /// <summary>
    /// Validates Parameters and optionally modifies the
    /// <see cref="GetIdentAndPayPdf_acceptLanguage" />.
    /// </summary>
    /// <param name="acceptLanguage"></param>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateGetIdentAndPayPdf(Option<string?> acceptLanguage)
    {
        // Leaving the option unset is allowed and sends no header. Setting it explicitly to null
        // is rejected.
        if (acceptLanguage.IsSet && acceptLanguage.Value == null)
            throw new ArgumentNullException(nameof(acceptLanguage));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="processToken">Your unique reference to the current KYC process. Make sure that this token is really unique, i.e. has not been used for another customer in the past. A type 4 UUID (i.e. random UUID) is recommended.</param>
    /// <param name="acceptLanguage"></param>
    private void AfterGetIdentAndPayPdfDefaultImplementation(IGetIdentAndPayPdfApiResponse apiResponseLocalVar, Guid processToken, Option<string?> acceptLanguage)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, ((IApiResponse)apiResponseLocalVar).StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="processToken">Your unique reference to the current KYC process. Make sure that this token is really unique, i.e. has not been used for another customer in the past. A type 4 UUID (i.e. random UUID) is recommended.</param>
    /// <param name="acceptLanguage"></param>
    private void OnErrorGetIdentAndPayPdfDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid processToken, Option<string?> acceptLanguage)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// <br />
    /// Calls <see cref="GetIdentAndPayPdfAsync" /> but catches any exceptions and returns null instead.
    /// </summary>
    /// <param name="processToken">Your unique reference to the current KYC process. Make sure that this token is really unique, i.e. has not been used for another customer in the past. A type 4 UUID (i.e. random UUID) is recommended.</param>
    /// <param name="acceptLanguage"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns></returns>
    public async Task<IGetIdentAndPayPdfApiResponse?> GetIdentAndPayPdfOrDefaultAsync(Guid processToken, Option<string?> acceptLanguage = default, CancellationToken cancellationToken = default)
    {
        try
        {
            return await GetIdentAndPayPdfAsync(processToken, acceptLanguage, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// <br />
    /// GET /identAndPay/{processToken}/pdf
    /// <br />
    /// Get a PDF summary of the IdentAndPay process
    /// <br />
    /// Retrieve a PDF summary of an IdentAndPay process that is suitable for documentation and audit purposes. The PDF is only available once the process is completed. It contains a human-readable representation of all ident and pay steps, plus all available data for each ident session.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="processToken">Your unique reference to the current KYC process. Make sure that this token is really unique, i.e. has not been used for another customer in the past. A type 4 UUID (i.e. random UUID) is recommended.</param>
    /// <param name="acceptLanguage"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns></returns>
    public async Task<IGetIdentAndPayPdfApiResponse> GetIdentAndPayPdfAsync(Guid processToken, Option<string?> acceptLanguage = default, CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateGetIdentAndPayPdf(acceptLanguage);

            using var httpRequestMessageLocalVar = new HttpRequestMessage();
            uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // This endpoint adds "/pdf" after the token; the base-path rule is the same as above.
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/identAndPay/{processToken}/pdf" : HttpClient.BaseAddress.AbsolutePath + "/identAndPay/{processToken}/pdf";
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprocessToken%7D", Uri.EscapeDataString(processToken.ToString()));

            // The header is added only when the option is set, and validation has already ruled
            // out a null value by this point.
            if (acceptLanguage.IsSet)
                httpRequestMessageLocalVar.Headers.Add("Accept-Language", ClientUtils.ParameterToString(acceptLanguage.Value!, "o")); // header parameter

            var tokenBaseLocalVars = new List<TokenBase>();
            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            var oauthTokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(oauthTokenLocalVar);
            oauthTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

            // PDF comes first, so it is the type chosen for Accept. JSON stays listed for error
            // bodies.
            var acceptLocalVars = new[]
            {
                "application/pdf",
                "application/json"
            };
            var accept = ClientUtils.SelectHeaderAccept(acceptLocalVars);
            if (accept != null)
                httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(accept));

            httpRequestMessageLocalVar.Method = HttpMethod.Get;

            // Timestamp taken just before sending, for the duration log line.
            var requestedAtLocalVar = DateTime.UtcNow;
            using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
            // The body is read as bytes so the PDF stays intact; a text copy is kept for JSON error bodies.
            var contentBytesLocalVar = await httpResponseMessageLocalVar.Content.ReadAsByteArrayAsync(cancellationToken).ConfigureAwait(false);
            var contentLocalVar = System.Text.Encoding.UTF8.GetString(contentBytesLocalVar);

            var apiResponseLocalVar = new GetIdentAndPayPdfApiResponse(LoggerFactory.CreateLogger<GetIdentAndPayPdfApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/identAndPay/{processToken}/pdf", requestedAtLocalVar, _jsonSerializerOptions);
            apiResponseLocalVar.ContentBytes = contentBytesLocalVar;

            AfterGetIdentAndPayPdfDefaultImplementation(apiResponseLocalVar, processToken, acceptLanguage);

            Events.ExecuteOnGetIdentAndPayPdf(apiResponseLocalVar);

            // A 429 marks the token and still returns the response.
            if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
            {
                foreach (var tokenBase in tokenBaseLocalVars)
                {
                    tokenBase.BeginRateLimit();
                }
            }

            return apiResponseLocalVar;
        }
        catch(Exception e)
        {
            // Logs the path built so far, then the catch rethrows.
            OnErrorGetIdentAndPayPdfDefaultImplementation(e, "/identAndPay/{processToken}/pdf", uriBuilderLocalVar.Path, processToken, acceptLanguage);
            Events.ExecuteOnErrorGetIdentAndPayPdf(e);
            throw;
        }
    }

    /// <summary>
    /// Represents a response received from a successful response after sending a <see cref="CreateIdentAndPayApi"/>
    /// </summary>
    public class CreateIdentAndPayApiResponse : ApiResponse, ICreateIdentAndPayApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<CreateIdentAndPayApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="CreateIdentAndPayApiResponse" /> class.
        /// </summary>
        /// <exception cref="ArgumentNullException">Throw if required parameters are null</exception>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public CreateIdentAndPayApiResponse(ILogger<CreateIdentAndPayApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
            : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stored for deserialization error logs. The base class keeps the raw content and the
            // status.
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.Created" />.
        /// </summary>
        public bool IsCreated => System.Net.HttpStatusCode.Created == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.IdentAndPayCreateResponse" /> if <see cref="IsCreated" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.IdentAndPayCreateResponse? Created() 
        {
            // The status is checked first, so a body is never parsed as the wrong model.
            if (!IsCreated)
                return null;

            // Returns null on any other status. Malformed JSON throws here; the ! only silences
            // the compiler, and a literal JSON null still comes back as null.
            return System.Text.Json.JsonSerializer.Deserialize<Model.IdentAndPayCreateResponse?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsCreated" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryCreated([NotNullWhen(true)] out Model.IdentAndPayCreateResponse? result)
        {
            // Set first so the out value is null when the status does not match or parsing throws.
            result = null;

            try
            {
                result = Created();
            }
            catch(Exception e)
            {
                // The parse error is logged and swallowed; the false return is the only signal to
                // the caller.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Created);
            }

            // True only when the status matched and the body parsed to a non-null object.
            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.BadRequest" />.
        /// </summary>
        public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessage" /> if <see cref="IsBadRequest" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessage? BadRequest() 
        {
            // A body is parsed only when the status is 400; any other status returns null without
            // parsing.
            if (!IsBadRequest)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsBadRequest" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryBadRequest([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;

            try
            {
                result = BadRequest();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.Unauthorized" />.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessageUnauthorized" /> if <see cref="IsUnauthorized" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessageUnauthorized? Unauthorized() 
        {
            // 401 bodies use their own model type, unlike the other error statuses.
            if (!IsUnauthorized)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessageUnauthorized?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsUnauthorized" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([NotNullWhen(true)] out Model.ErrorMessageUnauthorized? result)
        {
            result = null;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.Forbidden" />.
        /// </summary>
        public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessage" /> if <see cref="IsForbidden" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessage? Forbidden() 
        {
            if (!IsForbidden)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsForbidden" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryForbidden([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;

            try
            {
                result = Forbidden();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.NotFound" />.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessage" /> if <see cref="IsNotFound" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessage? NotFound() 
        {
            if (!IsNotFound)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsNotFound" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryNotFound([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.InternalServerError" />.
        /// </summary>
        public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessage" /> if <see cref="IsInternalServerError" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessage? InternalServerError() 
        {
            if (!IsInternalServerError)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsInternalServerError" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryInternalServerError([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;

            try
            {
                result = InternalServerError();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
            }

            return result is not null;
        }

        /// <summary>
        /// Logs <see cref="JsonSerializer.Deserialize{T}(string,JsonSerializerOptions)" /> errors
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="httpStatusCode"></param>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
    /// <summary>
    /// Represents a response received from a successful response after sending a <see cref="GetIdentAndPayApi"/>
    /// </summary>
    public class GetIdentAndPayApiResponse : ApiResponse, IGetIdentAndPayApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<GetIdentAndPayApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="GetIdentAndPayApiResponse" /> class.
        /// </summary>
        /// <exception cref="ArgumentNullException">Throw if required parameters are null</exception>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetIdentAndPayApiResponse(ILogger<GetIdentAndPayApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
            : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.OK" />.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.IdentAndPayResult" /> if <see cref="IsOk" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.IdentAndPayResult? Ok() 
        {
            // A body is parsed only when the status is 200.
            if (!IsOk)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.IdentAndPayResult?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsOk" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([NotNullWhen(true)] out Model.IdentAndPayResult? result)
        {
            // Stays null on a status mismatch or a parse failure, and both cases return false.
            result = null;

            try
            {
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.BadRequest" />.
        /// </summary>
        public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessage" /> if <see cref="IsBadRequest" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessage? BadRequest() 
        {
            if (!IsBadRequest)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsBadRequest" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryBadRequest([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;

            try
            {
                result = BadRequest();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.Unauthorized" />.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessageUnauthorized" /> if <see cref="IsUnauthorized" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessageUnauthorized? Unauthorized() 
        {
            if (!IsUnauthorized)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessageUnauthorized?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsUnauthorized" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([NotNullWhen(true)] out Model.ErrorMessageUnauthorized? result)
        {
            result = null;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.Forbidden" />.
        /// </summary>
        public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessage" /> if <see cref="IsForbidden" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessage? Forbidden() 
        {
            if (!IsForbidden)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsForbidden" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryForbidden([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;

            try
            {
                result = Forbidden();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.NotFound" />.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessage" /> if <see cref="IsNotFound" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessage? NotFound() 
        {
            if (!IsNotFound)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsNotFound" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryNotFound([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.InternalServerError" />.
        /// </summary>
        public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessage" /> if <see cref="IsInternalServerError" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessage? InternalServerError() 
        {
            if (!IsInternalServerError)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsInternalServerError" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryInternalServerError([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;

            try
            {
                result = InternalServerError();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
            }

            return result is not null;
        }

        /// <summary>
        /// Logs <see cref="JsonSerializer.Deserialize{T}(string,JsonSerializerOptions)" /> errors
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="httpStatusCode"></param>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
    /// <summary>
    /// Represents a response received from a successful response after sending a <see cref="GetIdentAndPayPdfApi"/>
    /// </summary>
    public class GetIdentAndPayPdfApiResponse : ApiResponse, IGetIdentAndPayPdfApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<GetIdentAndPayPdfApiResponse> Logger { get; }

        /// <summary>
        /// The raw response body bytes
        /// </summary>
        internal byte[]? ContentBytes;

        /// <summary>
        /// The <see cref="GetIdentAndPayPdfApiResponse" /> class.
        /// </summary>
        /// <exception cref="ArgumentNullException">Throw if required parameters are null</exception>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetIdentAndPayPdfApiResponse(ILogger<GetIdentAndPayPdfApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
            : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.OK" />.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns <see cref="Stream" /> if <see cref="IsOk" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Stream? Ok() 
        {
            // A body is parsed only when the status is 200; otherwise the result is null.
            if (!IsOk)
                return null;

            return new MemoryStream(ContentBytes ?? System.Text.Encoding.UTF8.GetBytes(RawContent));
        }

        /// <summary>
        /// Try to get the value if <see cref="IsOk" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([NotNullWhen(true)] out Stream? result)
        {
            // Stays null on a status mismatch or a parse failure.
            result = null;

            try
            {
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.BadRequest" />.
        /// </summary>
        public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessage" /> if <see cref="IsBadRequest" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessage? BadRequest() 
        {
            if (!IsBadRequest)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsBadRequest" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryBadRequest([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;

            try
            {
                result = BadRequest();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.Unauthorized" />.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessageUnauthorized" /> if <see cref="IsUnauthorized" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessageUnauthorized? Unauthorized() 
        {
            if (!IsUnauthorized)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessageUnauthorized?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsUnauthorized" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([NotNullWhen(true)] out Model.ErrorMessageUnauthorized? result)
        {
            result = null;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.Forbidden" />.
        /// </summary>
        public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessage" /> if <see cref="IsForbidden" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessage? Forbidden() 
        {
            if (!IsForbidden)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsForbidden" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryForbidden([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;

            try
            {
                result = Forbidden();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.NotFound" />.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessage" /> if <see cref="IsNotFound" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessage? NotFound() 
        {
            if (!IsNotFound)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsNotFound" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryNotFound([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }

            return result is not null;
        }

        /// <summary>
        /// Returns true if <see cref="StatusCode" /> is <see cref="System.Net.HttpStatusCode.InternalServerError" />.
        /// </summary>
        public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Returns <see cref="Model.ErrorMessage" /> if <see cref="IsInternalServerError" />, returns null otherwise.
        /// </summary>
        /// <returns></returns>
        public Model.ErrorMessage? InternalServerError() 
        {
            if (!IsInternalServerError)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.ErrorMessage?>(RawContent, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Try to get the value if <see cref="IsInternalServerError" />.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryInternalServerError([NotNullWhen(true)] out Model.ErrorMessage? result)
        {
            result = null;

            try
            {
                result = InternalServerError();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
            }

            return result is not null;
        }

        /// <summary>
        /// Logs <see cref="JsonSerializer.Deserialize{T}(string,JsonSerializerOptions)" /> errors
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="httpStatusCode"></param>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // The status code is written to the log as a structured value named code.
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
}
