using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using io.zaldatec.common.Client;
using io.zaldatec.kyc.Client;
using io.zaldatec.kyc.Model;
using Microsoft.Extensions.Logging;
using System.Net.Http.Headers;
using System.Text.Json.Serialization;

namespace io.zaldatec.kyc.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed class IBANNameCheckApi : IIBANNameCheckApi, IApi
{
    private JsonSerializerOptions _jsonSerializerOptions;

    /// <summary>
    /// The logger factory
    /// </summary>
    public ILoggerFactory LoggerFactory { get; }

    /// <summary>
    /// The logger
    /// </summary>
    public ILogger<IBANNameCheckApi> Logger { get; }

    /// <summary>
    /// The <see cref="HttpClient" />.
    /// </summary>
    public HttpClient HttpClient { get; }

    /// <summary>
    /// Provides the events associated with this API.
    /// </summary>
    public IBANNameCheckApiEvents Events { get; }

    /// <summary>
    /// An instance of the OAuthToken TokenProvider
    /// </summary>
    public TokenProvider<OAuthToken> OauthTokenProvider { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="IBANNameCheckApi" /> class.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="loggerFactory"></param>
    /// <param name="httpClient">
    /// An instance of <see cref="HttpClient" /> as configured in <see cref="HostConfiguration" />.
    /// </param>    
    /// <param name="jsonSerializerOptionsProvider"></param>
    /// <param name="iBANNameCheckApiEvents"></param>
    /// <param name="oauthTokenProvider"></param>
    public IBANNameCheckApi(
        ILogger<IBANNameCheckApi> logger,
        ILoggerFactory loggerFactory,
        HttpClient httpClient,
        JsonSerializerOptionsProvider jsonSerializerOptionsProvider,
        IBANNameCheckApiEvents iBANNameCheckApiEvents,
        TokenProvider<OAuthToken> oauthTokenProvider
    )
    {
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        LoggerFactory = loggerFactory;
        Logger = loggerFactory.CreateLogger<IBANNameCheckApi>();
        HttpClient = httpClient;
        Events = iBANNameCheckApiEvents;
        OauthTokenProvider = oauthTokenProvider;
    }

    private void ValidateCreateIbanNameCheck(IbanNameCheckCreateParams ibanNameCheckCreateParams)
    {
        if (ibanNameCheckCreateParams == null)
            throw new ArgumentNullException(nameof(ibanNameCheckCreateParams));
    }

    private void AfterCreateIbanNameCheckDefaultImplementation(
        ICreateIbanNameCheckApiResponse apiResponseLocalVar,
        IbanNameCheckCreateParams ibanNameCheckCreateParams
    )
    {
        // The first value is the elapsed seconds between sending and reading the body, for example
        // 0.25 for a 250 ms round trip.
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    private void
        OnErrorCreateIbanNameCheckDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            IbanNameCheckCreateParams ibanNameCheckCreateParams
        )
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// <inheritdoc cref="CreateIbanNameCheckAsync"/>
    /// </summary>
    /// <param name="ibanNameCheckCreateParams"></param>
    /// <param name="cancellationToken"><see cref="CancellationToken"/></param>
    /// <returns><see cref="Task" /> of <see cref="CreateIbanNameCheckApiResponse"/></returns>
    public async Task<ICreateIbanNameCheckApiResponse?> CreateIbanNameCheckOrDefaultAsync(
        IbanNameCheckCreateParams ibanNameCheckCreateParams,
        CancellationToken cancellationToken = default
    )
    {
        // Any exception, including cancellation and HttpRequestException, becomes null here, so
        // callers cannot tell a failure from any other null result.
        try
        {
            return await CreateIbanNameCheckAsync(ibanNameCheckCreateParams, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// Create a new IBAN-NameCheck
    /// </summary>
    /// <exception cref="ArgumentNullException">Thrown when fails to deserialize the reponse to the mapped type</exception>
    /// <exception cref="HttpRequestException">Thrown when response does not have success status code</exception>
    /// <param name="ibanNameCheckCreateParams"></param>
    /// <param name="cancellationToken"><see cref="CancellationToken"/></param>
    /// <returns><see cref="Task" /> of <see cref="CreateIbanNameCheckApiResponse"/></returns>
    public async Task<ICreateIbanNameCheckApiResponse> CreateIbanNameCheckAsync(
        IbanNameCheckCreateParams ibanNameCheckCreateParams,
        CancellationToken cancellationToken = default
    )
    {
        // The builder is created outside the try block so that the catch can report its path. If
        // the failure happens before the path is set, the reported path is empty.
        var uriBuilderLocalVar = new UriBuilder() { };
        try
        {
            ValidateCreateIbanNameCheck(ibanNameCheckCreateParams);
            using (var httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // Only host, port, scheme and path are copied from BaseAddress, so any query
                // string on it is dropped. If BaseAddress is null, the exception is caught below,
                // reported and rethrown.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/ibanNameCheck" : HttpClient.BaseAddress!.AbsolutePath + "/ibanNameCheck";
                // A stream argument is sent as raw content. Anything else is serialized with the
                // shared options.
                httpRequestMessageLocalVar.Content = (ibanNameCheckCreateParams as object is Stream stream)
                    ? new StreamContent(stream)
                    : new StringContent(JsonSerializer.Serialize(ibanNameCheckCreateParams, _jsonSerializerOptions));
                
                // The tokens used for this request are collected so that a 429 response can mark
                // each of them as rate limited.
                var tokenBaseLocalVars = new List<TokenBase>();


                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The token is obtained before sending. Waiting or failure inside the provider
                // surfaces through the catch block below.
                var oauthToken = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(oauthToken);
                oauthToken.UseInHeader(httpRequestMessageLocalVar, "");


                string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                // The content type is set only when a value was selected and a body exists.
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                {
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                }

                string acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));
                }

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                // The timestamp is taken just before sending, so the logged duration excludes the
                // time spent building the request.
                var requestedAtLocalVar = DateTime.UtcNow;

                using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    // The body is read fully into a string before the response is disposed. The
                    // response object keeps only this string for later deserialization.
                    var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    var apiResponseLocalVar = new CreateIbanNameCheckApiResponse(
                        LoggerFactory.CreateLogger<CreateIbanNameCheckApiResponse>(),
                        httpRequestMessageLocalVar,
                        httpResponseMessageLocalVar,
                        contentLocalVar,
                        "/ibanNameCheck",
                        requestedAtLocalVar,
                        _jsonSerializerOptions
                    );

                    // The order is logging first, then subscriber events, then rate-limit marking.
                    AfterCreateIbanNameCheckDefaultImplementation(apiResponseLocalVar, ibanNameCheckCreateParams);

                    Events.ExecuteOnCreateIbanNameCheck(apiResponseLocalVar);
                    // A 429 response is returned to the caller rather than thrown. It only starts
                    // the rate limit on the tokens that took part in this request.
                    if(apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenContainer in tokenBaseLocalVars)
                        {
                            tokenContainer.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch (Exception e)
        {
            // This runs for every failure, including validation, token retrieval, cancellation and
            // exceptions thrown by event handlers.
            OnErrorCreateIbanNameCheckDefaultImplementation(e, "/ibanNameCheck", uriBuilderLocalVar.Path, ibanNameCheckCreateParams);
            Events.ExecuteOnErrorCreateIbanNameCheck(e);
            // The bare throw keeps the original stack trace after logging and raising the error
            // event.
            throw;
        }
    }

    /// <summary>
    /// A Created response for CreateIbanNameCheck
    /// </summary>
    public class CreateIbanNameCheckApiResponse : ApiResponse, ICreateIbanNameCheckApiResponse
    {
        /// <summary>
        ///   Represents the method for creating a new ApiResponse containing an instance of TContent based on the
        ///   provided request and response messages.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public CreateIbanNameCheckApiResponse(ILogger<CreateIbanNameCheckApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<CreateIbanNameCheckApiResponse> Logger { get; }

        /// <summary>
        /// Check if the IbanNameCheckCreateResult Api response is Created
        /// </summary>
        public bool IsCreated => System.Net.HttpStatusCode.Created == StatusCode;

        /// <summary>
        /// Returns when the IbanNameCheckCreateResult Api response is Created
        /// </summary>
        /// <returns><see cref="IbanNameCheckCreateResult"/>IbanNameCheckCreateResult</returns>
        public IbanNameCheckCreateResult? Created()
        {
            // The accessor returns null unless the status matches. Deserialization can throw on a
            // malformed body; the Try variant catches that.
            if (!IsCreated)
                return default;

            // A body containing the JSON literal null yields null even when the status matches.
            return JsonSerializer.Deserialize<IbanNameCheckCreateResult?>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return when the IbanNameCheckCreateResult Api response is Created
        /// </summary>
        /// <param name="result"><see cref="IbanNameCheckCreateResult"/> IbanNameCheckCreateResult</param>
        /// <returns><see cref="bool"/></returns>
        public bool TryCreated(
            [NotNullWhen(true)]
            out IbanNameCheckCreateResult? result
        )
        {
            // The Try variant returns false when the status differs, when the body deserializes to
            // null, or when it is malformed. Deserialization errors are logged, never thrown.
            result = default;
            try
            {
                result = Created();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Created);
            }

            return result != null;
        }

        /// <summary>
        /// Check if the ErrorMessage Api response is BadRequest
        /// </summary>
        public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns when the ErrorMessage Api response is BadRequest
        /// </summary>
        /// <returns><see cref="ErrorMessage"/>ErrorMessage</returns>
        public ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return default;

            return JsonSerializer.Deserialize<ErrorMessage?>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return when the ErrorMessage Api response is BadRequest
        /// </summary>
        /// <param name="result"><see cref="ErrorMessage"/> ErrorMessage</param>
        /// <returns><see cref="bool"/></returns>
        public bool TryBadRequest(
            [NotNullWhen(true)]
            out ErrorMessage? result
        )
        {
            result = default;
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
        /// Check if the ErrorMessageUnauthorized Api response is Unauthorized
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns when the ErrorMessageUnauthorized Api response is Unauthorized
        /// </summary>
        /// <returns><see cref="ErrorMessageUnauthorized"/>ErrorMessageUnauthorized</returns>
        public ErrorMessageUnauthorized? Unauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return JsonSerializer.Deserialize<ErrorMessageUnauthorized?>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return when the ErrorMessageUnauthorized Api response is Unauthorized
        /// </summary>
        /// <param name="result"><see cref="ErrorMessageUnauthorized"/> ErrorMessageUnauthorized</param>
        /// <returns><see cref="bool"/></returns>
        public bool TryUnauthorized(
            [NotNullWhen(true)]
            out ErrorMessageUnauthorized? result
        )
        {
            result = default;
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
        /// Check if the ErrorMessage Api response is Forbidden
        /// </summary>
        public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Returns when the ErrorMessage Api response is Forbidden
        /// </summary>
        /// <returns><see cref="ErrorMessage"/>ErrorMessage</returns>
        public ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return default;

            return JsonSerializer.Deserialize<ErrorMessage?>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return when the ErrorMessage Api response is Forbidden
        /// </summary>
        /// <param name="result"><see cref="ErrorMessage"/> ErrorMessage</param>
        /// <returns><see cref="bool"/></returns>
        public bool TryForbidden(
            [NotNullWhen(true)]
            out ErrorMessage? result
        )
        {
            result = default;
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
        /// Check if the ErrorMessage Api response is NotFound
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns when the ErrorMessage Api response is NotFound
        /// </summary>
        /// <returns><see cref="ErrorMessage"/>ErrorMessage</returns>
        public ErrorMessage? NotFound()
        {
            if (!IsNotFound)
                return default;

            return JsonSerializer.Deserialize<ErrorMessage?>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return when the ErrorMessage Api response is NotFound
        /// </summary>
        /// <param name="result"><see cref="ErrorMessage"/> ErrorMessage</param>
        /// <returns><see cref="bool"/></returns>
        public bool TryNotFound(
            [NotNullWhen(true)]
            out ErrorMessage? result
        )
        {
            result = default;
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
        /// Check if the ErrorMessage Api response is InternalServerError
        /// </summary>
        public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Returns when the ErrorMessage Api response is InternalServerError
        /// </summary>
        /// <returns><see cref="ErrorMessage"/>ErrorMessage</returns>
        public ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return default;

            return JsonSerializer.Deserialize<ErrorMessage?>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return when the ErrorMessage Api response is InternalServerError
        /// </summary>
        /// <param name="result"><see cref="ErrorMessage"/> ErrorMessage</param>
        /// <returns><see cref="bool"/></returns>
        public bool TryInternalServerError(
            [NotNullWhen(true)]
            out ErrorMessage? result
        )
        {
            result = default;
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
        /// All Try accessors route their failures here, logging which status code's body could not
        /// be read.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
}
