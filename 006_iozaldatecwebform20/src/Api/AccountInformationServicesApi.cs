using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using io.zaldatec.web_form_20.Client;
using io.zaldatec.web_form_20.Model;

namespace io.zaldatec.web_form_20.Api
{
    // <inheritdoc />
    public sealed class AccountInformationServicesApi : IAccountInformationServicesApi, io.zaldatec.common.Api.IApi
    {
        /// <summary>
        /// Options come from the shared provider. They are used both to serialize request bodies
        /// and, through the response objects, to parse response bodies, so both directions follow
        /// the same naming and converter rules.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <inheritdoc/>
        public Microsoft.Extensions.Logging.ILoggerFactory LoggerFactory { get; }

        /// <inheritdoc/>
        public Microsoft.Extensions.Logging.ILogger<AccountInformationServicesApi> Logger { get; }

        /// <inheritdoc/>
        public HttpClient HttpClient { get; }

        /// <inheritdoc/>
        public AccountInformationServicesApiEvents Events { get; }

        /// <inheritdoc/>
        public io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountInformationServicesApi"/> class.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        public AccountInformationServicesApi(
            Microsoft.Extensions.Logging.ILogger<AccountInformationServicesApi> logger,
            Microsoft.Extensions.Logging.ILoggerFactory loggerFactory,
            HttpClient httpClient,
            io.zaldatec.common.Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider,
            AccountInformationServicesApiEvents accountInformationServicesApiEvents,
            io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken> oauthTokenProvider
        )
        {
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            Logger = loggerFactory.CreateLogger<AccountInformationServicesApi>();
            HttpClient = httpClient;
            Events = accountInformationServicesApiEvents;
            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// Validates the required parameters are not null or empty. 
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateCreateBankConnectionUpdateTask(io.zaldatec.web_form_20.Model.BankConnectionUpdateTaskDetails bankConnectionUpdateTaskDetails)
        {

            if (bankConnectionUpdateTaskDetails == null)
                throw new ArgumentNullException(nameof(bankConnectionUpdateTaskDetails));
        }

        private void AfterCreateBankConnectionUpdateTaskDefaultImplementation(ICreateBankConnectionUpdateTaskApiResponse apiResponseLocalVar, io.zaldatec.web_form_20.Model.BankConnectionUpdateTaskDetails bankConnectionUpdateTaskDetails)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorCreateBankConnectionUpdateTaskDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, io.zaldatec.web_form_20.Model.BankConnectionUpdateTaskDetails bankConnectionUpdateTaskDetails)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<ICreateBankConnectionUpdateTaskApiResponse?> CreateBankConnectionUpdateTaskOrDefaultAsync(io.zaldatec.web_form_20.Model.BankConnectionUpdateTaskDetails bankConnectionUpdateTaskDetails, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            // Any exception from the call is swallowed here, including validation failures,
            // transport errors and cancellation. By then the error hook and the error event have
            // already run inside the inner call, so the failure is logged even though the caller
            // only sees null.
            try
            {
                return await CreateBankConnectionUpdateTaskAsync(bankConnectionUpdateTaskDetails, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A null result means the call threw. It never means a non-success status: those
                // still come back as a response object.
                return null;
            }
        }

        /// <inheritdoc />
        public async Task<ICreateBankConnectionUpdateTaskApiResponse?> CreateBankConnectionUpdateTaskAsync(io.zaldatec.web_form_20.Model.BankConnectionUpdateTaskDetails bankConnectionUpdateTaskDetails, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            // This is declared outside the try so the catch block can pass its Path to the error
            // hook. If validation or base-address access fails first, Path still holds the
            // builder's initial value rather than the endpoint path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateCreateBankConnectionUpdateTask(bankConnectionUpdateTaskDetails);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port and scheme are taken from BaseAddress, so any path or query
                    // on the base address is dropped and the fixed endpoint path below replaces
                    // it. If BaseAddress is null this throws, and the exception goes through the
                    // catch block: it is logged, the error event is raised, and it is rethrown.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/tasks/backgroundUpdate";
                    // When the argument is a Stream, its bytes are sent as they are. Otherwise it
                    // is serialized to JSON with the shared options. StringContent starts with a
                    // text/plain content type, which the header step below replaces when a JSON
                    // content type is selected.
                    httpRequestMessageLocalVar.Content = (bankConnectionUpdateTaskDetails as object) is Stream stream ? new System.Net.Http.StreamContent(stream) : new System.Net.Http.StringContent((System.Text.Json.JsonSerializer.Serialize<io.zaldatec.web_form_20.Model.BankConnectionUpdateTaskDetails>(bankConnectionUpdateTaskDetails, _jsonSerializerOptions)));
                    // This collects every token attached to the request, so that a 429 reply can
                    // put each of them into rate-limit mode.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    System.Net.Http.HttpMethod httpMethod = System.Net.Http.HttpMethod.Post;

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched before the request is sent, so waiting for it respects
                    // the caller's cancellation token. A failure here takes the same
                    // logged-and-rethrown path as a transport error.
                    io.zaldatec.common.Client.OAuthToken oAuthTokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenLocalVar);
                    oAuthTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    // Both checks must pass before the content type is set. If the selector
                    // returns null, or there is no body, the content keeps the header it was
                    // created with.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null)
                        if (httpRequestMessageLocalVar.Content != null)
                            httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    // The Accept header is only added when a media type is selected. With no
                    // Accept header, the server chooses the response format.
                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = httpMethod;
                    // The timestamp is taken right before sending. The logged duration therefore
                    // covers the HTTP round trip and body read, and excludes validation,
                    // serialization and token retrieval.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string before the response is disposed at
                        // the end of the using block. The typed accessors parse this string later,
                        // so they keep working after disposal.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        CreateBankConnectionUpdateTaskApiResponse apiResponseLocalVar = new CreateBankConnectionUpdateTaskApiResponse(LoggerFactory.CreateLogger<CreateBankConnectionUpdateTaskApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/tasks/backgroundUpdate", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before the event handlers. If a handler throws, the
                        // exception goes to the catch block, where it is logged and rethrown, and
                        // the rate-limit step below is skipped.
                        AfterCreateBankConnectionUpdateTaskDefaultImplementation(apiResponseLocalVar, bankConnectionUpdateTaskDetails);

                        Events.ExecuteOnCreateBankConnectionUpdateTask(apiResponseLocalVar);

                        // 429 has no typed accessor on the response. The response is still
                        // returned to the caller after the tokens are marked.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        // Every HTTP status, success or error, returns a response object. Callers
                        // must check the Is* properties or use the Try* methods instead of relying
                        // on exceptions.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exception)
            {
                // The hook logs first, then the error event runs, then the original exception is
                // rethrown with its stack intact.
                OnErrorCreateBankConnectionUpdateTaskDefaultImplementation(exception, "/api/tasks/backgroundUpdate", uriBuilderLocalVar.Path, bankConnectionUpdateTaskDetails);
                Events.ExecuteOnErrorCreateBankConnectionUpdateTask(exception);
                throw;
            }
        }

        /// <summary>
        /// Validates the required parameters are not null or empty. 
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateCreateForBankConnectionImport(io.zaldatec.web_form_20.Model.BankConnectionImportDetails bankConnectionImportDetails)
        {

            // Only null is rejected. The contents of the details object are left for the server to
            // check, and a 400 reply carries the validation errors.
            if (bankConnectionImportDetails == null)
                throw new ArgumentNullException(nameof(bankConnectionImportDetails));
        }

        private void AfterCreateForBankConnectionImportDefaultImplementation(ICreateForBankConnectionImportApiResponse apiResponseLocalVar, io.zaldatec.web_form_20.Model.BankConnectionImportDetails bankConnectionImportDetails)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorCreateForBankConnectionImportDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, io.zaldatec.web_form_20.Model.BankConnectionImportDetails bankConnectionImportDetails)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<ICreateForBankConnectionImportApiResponse?> CreateForBankConnectionImportOrDefaultAsync(io.zaldatec.web_form_20.Model.BankConnectionImportDetails bankConnectionImportDetails, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                return await CreateForBankConnectionImportAsync(bankConnectionImportDetails, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <inheritdoc />
        public async Task<ICreateForBankConnectionImportApiResponse?> CreateForBankConnectionImportAsync(io.zaldatec.web_form_20.Model.BankConnectionImportDetails bankConnectionImportDetails, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            // This is declared outside the try so the catch block can pass its Path to the error
            // hook. If validation or base-address access fails first, Path still holds the
            // builder's initial value rather than the endpoint path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateCreateForBankConnectionImport(bankConnectionImportDetails);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port and scheme are taken from BaseAddress, so any path or query
                    // on the base address is dropped. If BaseAddress is null this throws, and the
                    // exception is logged, raised as an error event and rethrown.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/webForms/bankConnectionImport";
                    // When the argument is a Stream, its bytes are sent as they are. Otherwise it
                    // is serialized to JSON with the shared options. The text/plain default of
                    // StringContent is replaced below when a JSON content type is selected.
                    httpRequestMessageLocalVar.Content = (bankConnectionImportDetails as object) is Stream stream ? new System.Net.Http.StreamContent(stream) : new System.Net.Http.StringContent((System.Text.Json.JsonSerializer.Serialize<io.zaldatec.web_form_20.Model.BankConnectionImportDetails>(bankConnectionImportDetails, _jsonSerializerOptions)));
                    // This collects every token attached to the request, so that a 429 reply can
                    // put each of them into rate-limit mode.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    System.Net.Http.HttpMethod httpMethod = System.Net.Http.HttpMethod.Post;

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched before sending, so this wait honours cancellation. A
                    // failure here is logged and rethrown like any transport error.
                    io.zaldatec.common.Client.OAuthToken oAuthTokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenLocalVar);
                    oAuthTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    // The content type is set only when a type is selected and a body exists.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null)
                        if (httpRequestMessageLocalVar.Content != null)
                            httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = httpMethod;
                    // The timestamp is taken right before sending, so the logged duration excludes
                    // serialization and token retrieval.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is buffered as a string before the response is disposed. The
                        // typed accessors parse this copy later.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        CreateForBankConnectionImportApiResponse apiResponseLocalVar = new CreateForBankConnectionImportApiResponse(LoggerFactory.CreateLogger<CreateForBankConnectionImportApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/webForms/bankConnectionImport", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before the event handlers. An exception thrown by a handler
                        // is logged and rethrown by the catch block, and the rate-limit step is
                        // then skipped.
                        AfterCreateForBankConnectionImportDefaultImplementation(apiResponseLocalVar, bankConnectionImportDetails);

                        Events.ExecuteOnCreateForBankConnectionImport(apiResponseLocalVar);

                        // 429 has no typed accessor on the response. The response is still
                        // returned after the tokens are marked.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        // A response object is returned for every status. Callers must inspect it
                        // rather than expect an exception.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exception)
            {
                // The hook logs first, then the error event runs, then the original exception is
                // rethrown with its stack intact.
                OnErrorCreateForBankConnectionImportDefaultImplementation(exception, "/api/webForms/bankConnectionImport", uriBuilderLocalVar.Path, bankConnectionImportDetails);
                Events.ExecuteOnErrorCreateForBankConnectionImport(exception);
                throw;
            }
        }

        /// <inheritdoc />
        public class CreateBankConnectionUpdateTaskApiResponse : io.zaldatec.common.Client.ApiResponse, ICreateBankConnectionUpdateTaskApiResponse, io.zaldatec.common.Client.IApiResponse, io.zaldatec.common.Client.ICreated<io.zaldatec.web_form_20.Model.Task>, io.zaldatec.common.Client.IBadRequest<io.zaldatec.web_form_20.Model.ValidationError>, io.zaldatec.common.Client.IUnauthorized<io.zaldatec.web_form_20.Model.Error>, io.zaldatec.common.Client.IForbidden<io.zaldatec.web_form_20.Model.Error>, io.zaldatec.common.Client.INotFound<io.zaldatec.web_form_20.Model.Error>, io.zaldatec.common.Client.IUnprocessableContent<io.zaldatec.web_form_20.Model.Error>, io.zaldatec.common.Client.ILocked<io.zaldatec.web_form_20.Model.Error>, io.zaldatec.common.Client.IInternalServerError<io.zaldatec.web_form_20.Model.Error>
        {

            /// <summary>
            /// The logger
            /// </summary>
            public new Microsoft.Extensions.Logging.ILogger<AccountInformationServicesApi.CreateBankConnectionUpdateTaskApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public CreateBankConnectionUpdateTaskApiResponse(Microsoft.Extensions.Logging.ILogger<CreateBankConnectionUpdateTaskApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // This logger belongs to the response object and is only used to report failures
                // in the Try* accessors.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response has the http status code: Created
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsCreated
            {
                get { return System.Net.HttpStatusCode.Created == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is Created
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.Task"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.Task Created()
            {
                // A different status returns null rather than throwing, even though the declared
                // return type is non-nullable. A JSON body of the literal null also yields null.
                // Malformed JSON makes Deserialize throw.
                if (!IsCreated) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.Task>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is Created
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryCreated([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.Task result)
            {
                // The out value starts as null, so false always comes with a null result. False
                // covers both a different status and a body that failed to parse.
                result = null;

                try
                {
                    result = Created();
                }
                catch (Exception exception)
                {
                    // Parse errors are logged and swallowed here. The plain accessor lets them
                    // propagate instead.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Created);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response has the http status code: BadRequest
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsBadRequest
            {
                get { return System.Net.HttpStatusCode.BadRequest == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is BadRequest
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.ValidationError"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.ValidationError BadRequest()
            {
                // A different status returns null. Malformed JSON throws from the deserializer.
                if (!IsBadRequest) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.ValidationError>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is BadRequest
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryBadRequest([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.ValidationError result)
            {
                // False here means either a different status or an unparsable body. Only the parse
                // case is logged.
                result = null;

                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response has the http status code: Unauthorized
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsUnauthorized
            {
                get { return System.Net.HttpStatusCode.Unauthorized == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is Unauthorized
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.Error"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.Error Unauthorized()
            {
                // A different status returns null. Malformed JSON throws from the deserializer.
                if (!IsUnauthorized) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.Error>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is Unauthorized
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.Error result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response has the http status code: Forbidden
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsForbidden
            {
                get { return System.Net.HttpStatusCode.Forbidden == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is Forbidden
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.Error"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.Error Forbidden()
            {
                // A different status returns null. Malformed JSON throws from the deserializer.
                if (!IsForbidden) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.Error>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is Forbidden
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryForbidden([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.Error result)
            {
                result = null;

                try
                {
                    result = Forbidden();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response has the http status code: NotFound
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsNotFound
            {
                get { return System.Net.HttpStatusCode.NotFound == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is NotFound
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.Error"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.Error NotFound()
            {
                // A different status returns null. Malformed JSON throws from the deserializer.
                if (!IsNotFound) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.Error>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is NotFound
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryNotFound([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.Error result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response has the http status code: UnprocessableContent
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsUnprocessableContent
            {
                // This property is named for "Unprocessable Content" but tests the 422 value,
                // which HttpStatusCode calls UnprocessableEntity.
                get { return System.Net.HttpStatusCode.UnprocessableEntity == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is UnprocessableContent
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.Error"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.Error UnprocessableContent()
            {
                if (!IsUnprocessableContent) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.Error>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is UnprocessableContent
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.Error result)
            {
                result = null;

                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception exception)
                {
                    // The status logged here is 422, under its HttpStatusCode name.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response has the http status code: Locked
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsLocked
            {
                // Of the two response types, only the update task response exposes a typed 423
                // Locked result.
                get { return System.Net.HttpStatusCode.Locked == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is Locked
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.Error"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.Error Locked()
            {
                // A different status returns null. Malformed JSON throws from the deserializer.
                if (!IsLocked) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.Error>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is Locked
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryLocked([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.Error result)
            {
                result = null;

                try
                {
                    result = Locked();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Locked);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response has the http status code: InternalServerError
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsInternalServerError
            {
                get { return System.Net.HttpStatusCode.InternalServerError == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is InternalServerError
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.Error"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.Error InternalServerError()
            {
                // A different status returns null. Malformed JSON throws from the deserializer.
                if (!IsInternalServerError) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.Error>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is InternalServerError
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.Error result)
            {
                result = null;

                try
                {
                    result = InternalServerError();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            /// <summary>
            /// The status is passed as a structured value, so logs can group parse failures by
            /// response code.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <inheritdoc />
        public class CreateForBankConnectionImportApiResponse : io.zaldatec.common.Client.ApiResponse, ICreateForBankConnectionImportApiResponse, io.zaldatec.common.Client.IApiResponse, io.zaldatec.common.Client.ICreated<io.zaldatec.web_form_20.Model.WebForm>, io.zaldatec.common.Client.IBadRequest<io.zaldatec.web_form_20.Model.ValidationError>, io.zaldatec.common.Client.IUnauthorized<io.zaldatec.web_form_20.Model.Error>, io.zaldatec.common.Client.IForbidden<io.zaldatec.web_form_20.Model.Error>, io.zaldatec.common.Client.INotFound<io.zaldatec.web_form_20.Model.Error>, io.zaldatec.common.Client.IUnprocessableContent<io.zaldatec.web_form_20.Model.Error>, io.zaldatec.common.Client.IInternalServerError<io.zaldatec.web_form_20.Model.Error>
        {

            /// <summary>
            /// The logger
            /// </summary>
            public new Microsoft.Extensions.Logging.ILogger<AccountInformationServicesApi.CreateForBankConnectionImportApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public CreateForBankConnectionImportApiResponse(Microsoft.Extensions.Logging.ILogger<CreateForBankConnectionImportApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response has the http status code: Created
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsCreated
            {
                get { return System.Net.HttpStatusCode.Created == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is Created
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.WebForm"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.WebForm Created()
            {
                // A different status returns null rather than throwing, despite the non-nullable
                // return type. Malformed JSON throws from the deserializer.
                if (!IsCreated) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.WebForm>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is Created
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryCreated([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.WebForm result)
            {
                // The out value starts as null, so false always comes with a null result. False
                // covers both a different status and a body that failed to parse.
                result = null;

                try
                {
                    result = Created();
                }
                catch (Exception exception)
                {
                    // Parse errors are logged and swallowed here, unlike in the plain accessor.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Created);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response has the http status code: BadRequest
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsBadRequest
            {
                get { return System.Net.HttpStatusCode.BadRequest == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is BadRequest
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.ValidationError"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.ValidationError BadRequest()
            {
                // A different status returns null. Malformed JSON throws from the deserializer.
                if (!IsBadRequest) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.ValidationError>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is BadRequest
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryBadRequest([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.ValidationError result)
            {
                result = null;

                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response has the http status code: Unauthorized
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsUnauthorized
            {
                get { return System.Net.HttpStatusCode.Unauthorized == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is Unauthorized
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.Error"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.Error Unauthorized()
            {
                if (!IsUnauthorized) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.Error>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is Unauthorized
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.Error result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response has the http status code: Forbidden
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsForbidden
            {
                get { return System.Net.HttpStatusCode.Forbidden == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is Forbidden
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.Error"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.Error Forbidden()
            {
                if (!IsForbidden) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.Error>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is Forbidden
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryForbidden([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.Error result)
            {
                result = null;

                try
                {
                    result = Forbidden();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Forbidden);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response has the http status code: NotFound
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsNotFound
            {
                get { return System.Net.HttpStatusCode.NotFound == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is NotFound
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.Error"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.Error NotFound()
            {
                if (!IsNotFound) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.Error>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is NotFound
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryNotFound([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.Error result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response has the http status code: UnprocessableContent
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsUnprocessableContent
            {
                // This tests the 422 value, which HttpStatusCode calls UnprocessableEntity.
                get { return System.Net.HttpStatusCode.UnprocessableEntity == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is UnprocessableContent
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.Error"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.Error UnprocessableContent()
            {
                if (!IsUnprocessableContent) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.Error>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is UnprocessableContent
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.Error result)
            {
                result = null;

                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response has the http status code: InternalServerError
            /// </summary>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool IsInternalServerError
            {
                get { return System.Net.HttpStatusCode.InternalServerError == StatusCode; }
            }

            /// <summary>
            /// Returns the response content if the content type is application/json and the http status code is InternalServerError
            /// </summary>
            /// <returns>Returns <see cref="io.zaldatec.web_form_20.Model.Error"/></returns>
            /// <returns><see cref="System.Exception"/></returns>
            public io.zaldatec.web_form_20.Model.Error InternalServerError()
            {
                if (!IsInternalServerError) return null;

                var result = System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.web_form_20.Model.Error>(RawContent, _jsonSerializerOptions);
                return result;
            }

            /// <summary>
            /// Tries to return the response content if the content type is application/json and the http status code is InternalServerError
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns <see cref="System.Boolean"/></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out io.zaldatec.web_form_20.Model.Error result)
            {
                result = null;

                try
                {
                    result = InternalServerError();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            /// <summary>
            /// The status is passed as a structured value, so logs can group parse failures by
            /// response code.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
