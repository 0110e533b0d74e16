#nullable enable
#pragma warning disable CS8632

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Threading;
using System.Web;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using io.zaldatec.common;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class LabelsApi : ILabelsApi
    {
        /// <summary>
        /// Taken once from the options provider and shared by request serialisation and by every
        /// response object created here, so both directions use the same naming and converters.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        public Microsoft.Extensions.Logging.ILoggerFactory LoggerFactory { get; }

        public Microsoft.Extensions.Logging.ILogger<LabelsApi> Logger { get; }

        public System.Net.Http.HttpClient HttpClient { get; }

        public LabelsApiEvents Events { get; }

        /// <summary>
        /// The token provider
        /// </summary>
        public TokenProvider<io.zaldatec.common.Client.OAuthToken> OauthTokenProvider { get; }


        /// <summary>
        /// Initializes a new instance of the <see cref="LabelsApi"/> class using Configuration object
        /// </summary>
        public LabelsApi(ILogger<LabelsApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, LabelsApiEvents labelsApiEvents, TokenProvider<io.zaldatec.common.Client.OAuthToken> oauthTokenProvider)
        {
            // The same options instance is passed on to each response object, so changes made to
            // it through the provider affect parsing as well as sending.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // The logger is built from the factory, so log lines are emitted under this class's
            // category from the factory passed in.
            Logger = LoggerFactory.CreateLogger<LabelsApi>();
            HttpClient = httpClient;
            Events = labelsApiEvents;
            // One provider supplies both tokens that sign each request; a token put into
            // rate-limit mode after a 429 is one this provider handed out.
            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="labelParams"></param>
        /// <param name="xRequestId">(optional)</param>
        private void ValidateCreateLabel(LabelParams labelParams, Option<string?> xRequestId)
        {
            // Validation runs before any request is built, so a rejected argument never fetches
            // tokens or touches the network.
            if (labelParams == null)
                throw new ArgumentNullException(nameof(labelParams));

            // An unset Option passes; only an Option that was explicitly set to null is rejected,
            // because a set value is always written into a header.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="labelParams"></param>
        /// <param name="xRequestId"></param>
        private void AfterCreateLabelDefaultImplementation(ICreateLabelApiResponse apiResponseLocalVar, LabelParams labelParams, Option<string?> xRequestId)
        {
            // Logs the round-trip time in seconds, the status and the endpoint path after every
            // reply, whatever its status.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="labelParams"></param>
        /// <param name="xRequestId"></param>
        private void OnErrorCreateLabelDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, LabelParams labelParams, Option<string?> xRequestId)
        {
            // Only the exception is logged; the path and arguments passed in are available to this
            // hook but not written out.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }




        /// <summary>
        /// Create a label 
        /// </summary>
        /// <param name="labelParams">Model for creating a label </param>
        /// <param name="xRequestId">A unique request ID for idempotent request processing ** (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateLabelApiResponse</returns>
        public async Task<ICreateLabelApiResponse?> CreateLabelOrDefaultAsync(LabelParams labelParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Wraps the throwing variant and turns any exception, cancellation included, into
            // null. The inner call has already logged the error and raised the error event before
            // this returns.
            try
            {
                return await CreateLabelAsync(labelParams, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Create a label 
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="labelParams">Model for creating a label </param>
        /// <param name="xRequestId">A unique request ID for idempotent request processing ** (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateLabelApiResponse</returns>
        public async Task<ICreateLabelApiResponse?> CreateLabelAsync(LabelParams labelParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Created before the try so the catch block can still read the path that was built,
            // even when the failure happens part-way through building the request.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateCreateLabel(labelParams, xRequestId);

                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host and port are taken from BaseAddress, so any path segment
                    // in the base address is dropped and the request always goes to the absolute
                    // path below. A null BaseAddress throws here and goes through the error
                    // logging and error event before being rethrown.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/labels";

                    // The header is added only when the Option was set; Headers.Add validates the
                    // value and throws on characters not allowed in a header, which ends up in the
                    // catch below.
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!, "o")); // header parameter

                    // A body that is already a stream is sent as-is; anything else is serialised
                    // to JSON with the shared serializer options so field naming matches what the
                    // response classes expect.
                    if ((labelParams as object) is System.IO.Stream stream)
                        httpRequestMessageLocalVar.Content = new StreamContent(stream);
                    else
                        httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(labelParams, _jsonSerializerOptions));

                    // Every token that signs this request is collected so that all of them can be
                    // put into rate-limit mode if the server answers 429.
                    var tokenBaseLocalVars = new System.Collections.Generic.List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Both tokens come from the same provider with the same empty name, so each
                    // call to GetAsync supplies one token and each token writes its own header.
                    var oAuthTokenOAuthLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenOAuthLocalVar);
                    oAuthTokenOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var oAuthTokenUserLegitimationTokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenUserLegitimationTokenLocalVar);
                    oAuthTokenUserLegitimationTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // StringContent defaults to text/plain, so the content type must be replaced
                    // with application/json after the content is assigned; setting it earlier
                    // would be lost when Content is replaced.
                    var contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    var acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // The method is set last; HttpRequestMessage does not care about order, but
                    // every header and the content must be in place before SendAsync.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // Taken immediately before sending so that DownloadedAt minus this value
                    // measures only the network round trip, which is the seconds figure written by
                    // the After… logger.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    // Disposing the response releases the connection back to HttpClient's pool
                    // once the body string has been read.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read into a string here because the response message is
                        // disposed when this using block ends; the response object keeps the text
                        // and deserialises it later on demand.
                        var rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The path passed here is the template, not the expanded URL, so logs and
                        // events group calls by endpoint rather than by id.
                        var apiResponseLocalVar = new CreateLabelApiResponse(LoggerFactory.CreateLogger<CreateLabelApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/labels", requestedAtLocalVar, this._jsonSerializerOptions);

                        // Logging runs before the event so the timing line is written even if an
                        // event subscriber throws. An exception thrown by a subscriber is caught
                        // by the catch below, logged as a send error, raised as an error event and
                        // rethrown.
                        AfterCreateLabelDefaultImplementation(apiResponseLocalVar, labelParams, xRequestId);

                        Events.ExecuteOnCreateLabel(apiResponseLocalVar);

                        // A 429 is still returned to the caller as a normal response; only the
                        // tokens are told to back off, so the caller must check the status itself.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorCreateLabelDefaultImplementation(e, "/api/v2/labels", uriBuilderLocalVar.Path, labelParams, xRequestId);
                Events.ExecuteOnErrorCreateLabel(e);
                throw;
            }
        }

        /// <summary>
        /// The response returned by the endpoint <tt>CreateLabel</tt>
        /// </summary>
        public class CreateLabelApiResponse : io.zaldatec.common.Client.ApiResponse, ICreateLabelApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<CreateLabelApiResponse> Logger { get; }

            /// <summary>
            /// The ApiResponse constructor
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CreateLabelApiResponse(ILogger<CreateLabelApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger stored here is the one used by the deserialisation error handler at
                // the end of this class.
                Logger = logger;
            }

            #nullable enable
            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsCreated => HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryCreated([NotNullWhen(true)] out io.zaldatec.access.Model.Label? result)
            {
                // Cleared first so the out value is null on every path that does not produce a
                // body.
                result = null;

                try
                {
                    // Returns null without throwing when the status is not 201, so a false result
                    // can mean either a different status or a body that failed to parse.
                    result = Created();
                }
                catch (Exception e)
                {
                    // A malformed body is logged and swallowed here; callers who need the
                    // exception should call Created() directly.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Created);
                }

                // Also false when the body is the JSON literal null, which deserialises to a null
                // object without throwing.
                return result != null;
            }

            /// <summary>
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="Label"/></returns>
            public io.zaldatec.access.Model.Label? Created()
            {
                // The status is checked before parsing so that an error body is never read as a
                // Label.
                if (false == IsCreated)
                    return null;
                
                // Throws JsonException if the body is not valid JSON for a Label; an empty body
                // also throws.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.Label>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryBadRequest([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;

                try
                {
                    // Same pattern as TryCreated: null for a different status, false and a log
                    // line for a body that fails to parse.
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (false == IsBadRequest)
                    return null;
                
                // The 400, 403, 422 and 500 replies share the ErrorMessage shape; only 401 uses
                // BadCredentialsError.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="BadCredentialsError"/></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (false == IsUnauthorized)
                    return null;
                
                // Unauthorized replies use a separate model, so deserialising a 401 body as
                // ErrorMessage would lose its fields.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryForbidden([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (false == IsForbidden)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? UnprocessableContent()
            {
                if (false == IsUnprocessableContent)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryInternalServerError([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (false == IsInternalServerError)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }
            #nullable disable
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Logs the status code as a structured value so failures can be filtered by which
                // reply could not be parsed.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="xHTTPMethodOverride">(optional)</param>
        /// <param name="xRequestId">(optional)</param>
        private void ValidateDeleteAllLabels(Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            // The method override header is optional; explicitly setting it to null is rejected so
            // an empty header value is never sent.
            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="xHTTPMethodOverride"></param>
        /// <param name="xRequestId"></param>
        private void AfterDeleteAllLabelsDefaultImplementation(IDeleteAllLabelsApiResponse apiResponseLocalVar, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="xHTTPMethodOverride"></param>
        /// <param name="xRequestId"></param>
        private void OnErrorDeleteAllLabelsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }




        /// <summary>
        /// Delete all labels 
        /// </summary>
        /// <param name="xHTTPMethodOverride">Overrides the original HTTP method of the request. Is used in clients, network systems or firewalls that support only HTTP/1.0 while the API supports HTTP/1.1. E.g. a HTTP DELETE request can be sent as a HTTP POST request with X-HTTP-Method-Override set DELETE. This is more secure than just using HTTP GET since POST requests are neither cached nor logged. Should only be used if real HTTP DELETE requests cannot be sent. ** (optional)</param>
        /// <param name="xRequestId">A unique request ID for idempotent request processing ** (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteAllLabelsApiResponse</returns>
        public async Task<IDeleteAllLabelsApiResponse?> DeleteAllLabelsOrDefaultAsync(Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Any exception, including cancellation, becomes null; the inner call has already
            // logged it and raised the error event.
            try
            {
                return await DeleteAllLabelsAsync(xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Delete all labels 
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="xHTTPMethodOverride">Overrides the original HTTP method of the request. Is used in clients, network systems or firewalls that support only HTTP/1.0 while the API supports HTTP/1.1. E.g. a HTTP DELETE request can be sent as a HTTP POST request with X-HTTP-Method-Override set DELETE. This is more secure than just using HTTP GET since POST requests are neither cached nor logged. Should only be used if real HTTP DELETE requests cannot be sent. ** (optional)</param>
        /// <param name="xRequestId">A unique request ID for idempotent request processing ** (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteAllLabelsApiResponse</returns>
        public async Task<IDeleteAllLabelsApiResponse?> DeleteAllLabelsAsync(Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Created before the try so the catch block can report the path that was reached.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateDeleteAllLabels(xHTTPMethodOverride, xRequestId);

                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/labels";

                    // When set, this header lets an intermediary that only passes POST carry the
                    // DELETE semantics; the request itself is still sent with the DELETE method
                    // below.
                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value!, "o")); // header parameter
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!, "o")); // header parameter

                    var tokenBaseLocalVars = new System.Collections.Generic.List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var oAuthTokenOAuthLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenOAuthLocalVar);
                    oAuthTokenOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var oAuthTokenUserLegitimationTokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenUserLegitimationTokenLocalVar);
                    oAuthTokenUserLegitimationTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // Deletes every label of the signed-in user in one call; there is no id in the
                    // path and no body.
                    httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The body of a successful reply is the list of deleted identifiers, read
                        // later through TryOk or Ok.
                        var apiResponseLocalVar = new DeleteAllLabelsApiResponse(LoggerFactory.CreateLogger<DeleteAllLabelsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/labels", requestedAtLocalVar, this._jsonSerializerOptions);

                        AfterDeleteAllLabelsDefaultImplementation(apiResponseLocalVar, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnDeleteAllLabels(apiResponseLocalVar);

                        // A 429 puts both tokens into rate-limit mode but the response is still
                        // returned rather than thrown.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorDeleteAllLabelsDefaultImplementation(e, "/api/v2/labels", uriBuilderLocalVar.Path, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorDeleteAllLabels(e);
                throw;
            }
        }

        /// <summary>
        /// The response returned by the endpoint <tt>DeleteAllLabels</tt>
        /// </summary>
        public class DeleteAllLabelsApiResponse : io.zaldatec.common.Client.ApiResponse, IDeleteAllLabelsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<DeleteAllLabelsApiResponse> Logger { get; }

            /// <summary>
            /// The ApiResponse constructor
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DeleteAllLabelsApiResponse(ILogger<DeleteAllLabelsApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #nullable enable
            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryOk([NotNullWhen(true)] out io.zaldatec.access.Model.IdentifierList? result)
            {
                result = null;

                try
                {
                    // Null when the status is not 200; a parse failure is logged and yields false.
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="IdentifierList"/></returns>
            public io.zaldatec.access.Model.IdentifierList? Ok()
            {
                if (false == IsOk)
                    return null;
                
                // Throws JsonException when the body is not a valid identifier list.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.IdentifierList>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryBadRequest([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (false == IsBadRequest)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="BadCredentialsError"/></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (false == IsUnauthorized)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryForbidden([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (false == IsForbidden)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryInternalServerError([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (false == IsInternalServerError)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }
            #nullable disable
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="xHTTPMethodOverride">(optional)</param>
        /// <param name="xRequestId">(optional)</param>
        private void ValidateDeleteLabel(Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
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
        /// <param name="xHTTPMethodOverride"></param>
        /// <param name="xRequestId"></param>
        private void AfterDeleteLabelDefaultImplementation(IDeleteLabelApiResponse apiResponseLocalVar, long id, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="id"></param>
        /// <param name="xHTTPMethodOverride"></param>
        /// <param name="xRequestId"></param>
        private void OnErrorDeleteLabelDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }




        /// <summary>
        /// Delete a label 
        /// </summary>
        /// <param name="id">ID of the label to delete </param>
        /// <param name="xHTTPMethodOverride">Overrides the original HTTP method of the request. Is used in clients, network systems or firewalls that support only HTTP/1.0 while the API supports HTTP/1.1. E.g. a HTTP DELETE request can be sent as a HTTP POST request with X-HTTP-Method-Override set DELETE. This is more secure than just using HTTP GET since POST requests are neither cached nor logged. Should only be used if real HTTP DELETE requests cannot be sent. ** (optional)</param>
        /// <param name="xRequestId">A unique request ID for idempotent request processing ** (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteLabelApiResponse</returns>
        public async Task<IDeleteLabelApiResponse?> DeleteLabelOrDefaultAsync(long id, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Any failure, including cancellation, yields null after the inner call has logged and
            // published it.
            try
            {
                return await DeleteLabelAsync(id, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Delete a label 
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the label to delete </param>
        /// <param name="xHTTPMethodOverride">Overrides the original HTTP method of the request. Is used in clients, network systems or firewalls that support only HTTP/1.0 while the API supports HTTP/1.1. E.g. a HTTP DELETE request can be sent as a HTTP POST request with X-HTTP-Method-Override set DELETE. This is more secure than just using HTTP GET since POST requests are neither cached nor logged. Should only be used if real HTTP DELETE requests cannot be sent. ** (optional)</param>
        /// <param name="xRequestId">A unique request ID for idempotent request processing ** (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteLabelApiResponse</returns>
        public async Task<IDeleteLabelApiResponse?> DeleteLabelAsync(long id, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Created before the try so the catch block can report the path that was built, which
            // includes the escaped id once it has been substituted.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateDeleteLabel(xHTTPMethodOverride, xRequestId);

                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Assigning through UriBuilder.Path escapes the braces, so the template is
                    // stored as "/api/v2/labels/%7Bid%7D".
                    uriBuilderLocalVar.Path = "/api/v2/labels/{id}";
                    // The replacement must match the escaped braces, not "{id}". For id 42 the
                    // path becomes "/api/v2/labels/42"; for id -5 it becomes "/api/v2/labels/-5",
                    // since a long never contains characters that need escaping.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    // Sent only when set; the request method stays DELETE regardless of the
                    // override value.
                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value!, "o")); // header parameter
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!, "o")); // header parameter

                    var tokenBaseLocalVars = new System.Collections.Generic.List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var oAuthTokenOAuthLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenOAuthLocalVar);
                    oAuthTokenOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var oAuthTokenUserLegitimationTokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenUserLegitimationTokenLocalVar);
                    oAuthTokenUserLegitimationTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // A single label is removed by its id; the request has no body.
                    httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The template path, not the expanded one, is stored so log lines group by
                        // endpoint.
                        var apiResponseLocalVar = new DeleteLabelApiResponse(LoggerFactory.CreateLogger<DeleteLabelApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/labels/{id}", requestedAtLocalVar, this._jsonSerializerOptions);

                        AfterDeleteLabelDefaultImplementation(apiResponseLocalVar, id, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnDeleteLabel(apiResponseLocalVar);

                        // The response is returned on 429 as well; the caller decides whether to
                        // retry after the tokens' rate limit ends.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorDeleteLabelDefaultImplementation(e, "/api/v2/labels/{id}", uriBuilderLocalVar.Path, id, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorDeleteLabel(e);
                throw;
            }
        }

        /// <summary>
        /// The response returned by the endpoint <tt>DeleteLabel</tt>
        /// </summary>
        public class DeleteLabelApiResponse : io.zaldatec.common.Client.ApiResponse, IDeleteLabelApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<DeleteLabelApiResponse> Logger { get; }

            /// <summary>
            /// The ApiResponse constructor
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DeleteLabelApiResponse(ILogger<DeleteLabelApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #nullable enable
            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;
            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryBadRequest([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                // Cleared first so the out value is null whenever no body is produced.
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                // A reply with a different status returns null without parsing.
                if (false == IsBadRequest)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="BadCredentialsError"/></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (false == IsUnauthorized)
                    return null;
                
                // Unauthorized replies have their own model distinct from ErrorMessage.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryForbidden([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (false == IsForbidden)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryNotFound([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                // A 404 carries an ErrorMessage body describing the missing label.
                if (false == IsNotFound)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryInternalServerError([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (false == IsInternalServerError)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }
            #nullable disable
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The status is logged as a structured value so the failing reply type can be
                // identified.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="labelParams"></param>
        /// <param name="xHTTPMethodOverride">(optional)</param>
        /// <param name="xRequestId">(optional)</param>
        private void ValidateEditLabel(LabelParams labelParams, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            // The edit body is required; validation happens before the URL and tokens are
            // prepared.
            if (labelParams == null)
                throw new ArgumentNullException(nameof(labelParams));

            // An override explicitly set to null is rejected so an empty header value is never
            // sent.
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
        /// <param name="labelParams"></param>
        /// <param name="xHTTPMethodOverride"></param>
        /// <param name="xRequestId"></param>
        private void AfterEditLabelDefaultImplementation(IEditLabelApiResponse apiResponseLocalVar, long id, LabelParams labelParams, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="id"></param>
        /// <param name="labelParams"></param>
        /// <param name="xHTTPMethodOverride"></param>
        /// <param name="xRequestId"></param>
        private void OnErrorEditLabelDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, LabelParams labelParams, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }




        /// <summary>
        /// Update a label 
        /// </summary>
        /// <param name="id">ID of the label to edit </param>
        /// <param name="labelParams">Model for updating a label </param>
        /// <param name="xHTTPMethodOverride">Overrides the original HTTP method of the request. Is used in clients, network systems or firewalls that support only HTTP/1.0 while the API supports HTTP/1.1. E.g. a HTTP PATCH request can be sent as a HTTP POST request with X-HTTP-Method-Override set PATCH. This is more secure than just using HTTP GET since POST requests are neither cached nor logged. Should only be used if real HTTP PATCH requests cannot be sent. ** (optional)</param>
        /// <param name="xRequestId">A unique request ID for idempotent request processing ** (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IEditLabelApiResponse</returns>
        public async Task<IEditLabelApiResponse?> EditLabelOrDefaultAsync(long id, LabelParams labelParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Returns null for any exception, cancellation included, after the inner call has
            // logged it.
            try
            {
                return await EditLabelAsync(id, labelParams, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Update a label 
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the label to edit </param>
        /// <param name="labelParams">Model for updating a label </param>
        /// <param name="xHTTPMethodOverride">Overrides the original HTTP method of the request. Is used in clients, network systems or firewalls that support only HTTP/1.0 while the API supports HTTP/1.1. E.g. a HTTP PATCH request can be sent as a HTTP POST request with X-HTTP-Method-Override set PATCH. This is more secure than just using HTTP GET since POST requests are neither cached nor logged. Should only be used if real HTTP PATCH requests cannot be sent. ** (optional)</param>
        /// <param name="xRequestId">A unique request ID for idempotent request processing ** (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IEditLabelApiResponse</returns>
        public async Task<IEditLabelApiResponse?> EditLabelAsync(long id, LabelParams labelParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Created before the try so the catch block can report the path that was reached.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateEditLabel(labelParams, xHTTPMethodOverride, xRequestId);

                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // UriBuilder escapes the braces on assignment, which is why the next line
                    // searches for "%7Bid%7D".
                    uriBuilderLocalVar.Path = "/api/v2/labels/{id}";
                    // For id 7 the path becomes "/api/v2/labels/7".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value!, "o")); // header parameter
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!, "o")); // header parameter

                    // A stream body is sent raw; any other value is serialised to JSON with the
                    // shared options.
                    if ((labelParams as object) is System.IO.Stream stream)
                        httpRequestMessageLocalVar.Content = new StreamContent(stream);
                    else
                        httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(labelParams, _jsonSerializerOptions));

                    var tokenBaseLocalVars = new System.Collections.Generic.List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var oAuthTokenOAuthLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenOAuthLocalVar);
                    oAuthTokenOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var oAuthTokenUserLegitimationTokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenUserLegitimationTokenLocalVar);
                    oAuthTokenUserLegitimationTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Set after Content is assigned because StringContent starts as text/plain and
                    // the server expects JSON.
                    var contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    var acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // Sent as PATCH; an override header, if set, does not change this method.
                    httpRequestMessageLocalVar.Method = HttpMethod.Patch;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The response keeps the body text, since the message is disposed at the
                        // end of the using block.
                        var apiResponseLocalVar = new EditLabelApiResponse(LoggerFactory.CreateLogger<EditLabelApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/labels/{id}", requestedAtLocalVar, this._jsonSerializerOptions);

                        AfterEditLabelDefaultImplementation(apiResponseLocalVar, id, labelParams, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnEditLabel(apiResponseLocalVar);

                        // A 429 is returned as a normal response after both tokens begin their
                        // rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorEditLabelDefaultImplementation(e, "/api/v2/labels/{id}", uriBuilderLocalVar.Path, id, labelParams, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorEditLabel(e);
                throw;
            }
        }

        /// <summary>
        /// The response returned by the endpoint <tt>EditLabel</tt>
        /// </summary>
        public class EditLabelApiResponse : io.zaldatec.common.Client.ApiResponse, IEditLabelApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<EditLabelApiResponse> Logger { get; }

            /// <summary>
            /// The ApiResponse constructor
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public EditLabelApiResponse(ILogger<EditLabelApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #nullable enable
            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryOk([NotNullWhen(true)] out io.zaldatec.access.Model.Label? result)
            {
                result = null;

                try
                {
                    // Null when the status is not 200; a parse failure is logged and the method
                    // returns false.
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="Label"/></returns>
            public io.zaldatec.access.Model.Label? Ok()
            {
                if (false == IsOk)
                    return null;
                
                // Throws JsonException if a 200 body is not a valid Label.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.Label>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryBadRequest([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (false == IsBadRequest)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="BadCredentialsError"/></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (false == IsUnauthorized)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryForbidden([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (false == IsForbidden)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryNotFound([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                if (false == IsNotFound)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? UnprocessableContent()
            {
                if (false == IsUnprocessableContent)
                    return null;
                
                // The 422 reply shares the ErrorMessage shape with the other error statuses.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryInternalServerError([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (false == IsInternalServerError)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }
            #nullable disable
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="ids">(optional)</param>
        /// <param name="search">(optional)</param>
        /// <param name="order">(optional)</param>
        /// <param name="xRequestId">(optional)</param>
        private void ValidateGetAndSearchAllLabels(Option<List<long>?> ids, Option<string?> search, Option<List<string>?> order, Option<string?> xRequestId)
        {
            // Each optional filter is rejected only when it was set to null; unset filters are
            // simply left out of the query string.
            if (ids.IsSet && ids.Value == null)
                throw new ArgumentNullException(nameof(ids));

            if (search.IsSet && search.Value == null)
                throw new ArgumentNullException(nameof(search));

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
        /// <param name="search"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"></param>
        /// <param name="xRequestId"></param>
        private void AfterGetAndSearchAllLabelsDefaultImplementation(IGetAndSearchAllLabelsApiResponse apiResponseLocalVar, Option<List<long>?> ids, Option<string?> search, Option<int> page, Option<int> perPage, Option<List<string>?> order, Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="ids"></param>
        /// <param name="search"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"></param>
        /// <param name="xRequestId"></param>
        private void OnErrorGetAndSearchAllLabelsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<List<long>?> ids, Option<string?> search, Option<int> page, Option<int> perPage, Option<List<string>?> order, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }




        /// <summary>
        /// Get all labels or search 
        /// </summary>
        /// <param name="ids">Optional comma-separated list of label IDs to restrict the search to. Each specified label must exist and belong to the current user. ** (optional)</param>
        /// <param name="search">Optional search expression. Supports Wildcards (_ and %), Not (!), Logical And, Logical Or (| and ||). Queries only label names and doesn't support searching for nested criteria (like e.g. orderBy.id=1). + ** (optional)</param>
        /// <param name="page">Desired page index (zero-based) * (optional)</param>
        /// <param name="perPage">Desired page size (i.e. maximum number of results per page) * (optional, default to 20)</param>
        /// <param name="order">List of ordering instructions to order the results by * (optional)</param>
        /// <param name="xRequestId">A unique request ID for idempotent request processing ** (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAndSearchAllLabelsApiResponse</returns>
        public async Task<IGetAndSearchAllLabelsApiResponse?> GetAndSearchAllLabelsOrDefaultAsync(Option<List<long>?> ids = default, Option<string?> search = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Returns null for any exception, including cancellation, after the inner call has
            // logged it and raised the error event.
            try
            {
                return await GetAndSearchAllLabelsAsync(ids, search, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get all labels or search 
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ids">Optional comma-separated list of label IDs to restrict the search to. Each specified label must exist and belong to the current user. ** (optional)</param>
        /// <param name="search">Optional search expression. Supports Wildcards (_ and %), Not (!), Logical And, Logical Or (| and ||). Queries only label names and doesn't support searching for nested criteria (like e.g. orderBy.id=1). + ** (optional)</param>
        /// <param name="page">Desired page index (zero-based) * (optional)</param>
        /// <param name="perPage">Desired page size (i.e. maximum number of results per page) * (optional, default to 20)</param>
        /// <param name="order">List of ordering instructions to order the results by * (optional)</param>
        /// <param name="xRequestId">A unique request ID for idempotent request processing ** (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAndSearchAllLabelsApiResponse</returns>
        public async Task<IGetAndSearchAllLabelsApiResponse?> GetAndSearchAllLabelsAsync(Option<List<long>?> ids = default, Option<string?> search = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Created before the try so the catch block can report the path that was reached.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetAndSearchAllLabels(ids, search, order, xRequestId);

                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/labels";

                    // ParseQueryString on an empty string returns a collection whose ToString
                    // URL-encodes its keys and values, so search expressions containing %, | or !
                    // reach the server intact.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    // Only parameters that were set are written; an unset page or perPage is left
                    // to the server's own default.
                    if (ids.IsSet)
                        parseQueryStringLocalVar["ids"] = ClientUtils.ParameterToString(ids.Value!, "o");
                    if (search.IsSet)
                        parseQueryStringLocalVar["search"] = ClientUtils.ParameterToString(search.Value!, "o");
                    // Page is zero-based. With page 0 and perPage 20 set, the query becomes
                    // "page=0&perPage=20".
                    if (page.IsSet)
                        parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value, "o");
                    if (perPage.IsSet)
                        parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value, "o");
                    // The ordering list goes through the same conversion as the id list, under the
                    // single key "order".
                    if (order.IsSet)
                        parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value!, "o");
                    
                    // The query must be written into UriBuilder before the Uri is read a few lines
                    // below, or the filters would be lost.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!, "o")); // header parameter

                    var tokenBaseLocalVars = new System.Collections.Generic.List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var oAuthTokenOAuthLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenOAuthLocalVar);
                    oAuthTokenOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var oAuthTokenUserLegitimationTokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenUserLegitimationTokenLocalVar);
                    oAuthTokenUserLegitimationTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // Filters travel in the query string because a GET request carries no body.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The stored path has no query string, so every search, whatever its
                        // filters, logs under the same endpoint.
                        var apiResponseLocalVar = new GetAndSearchAllLabelsApiResponse(LoggerFactory.CreateLogger<GetAndSearchAllLabelsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/labels", requestedAtLocalVar, this._jsonSerializerOptions);

                        AfterGetAndSearchAllLabelsDefaultImplementation(apiResponseLocalVar, ids, search, page, perPage, order, xRequestId);

                        Events.ExecuteOnGetAndSearchAllLabels(apiResponseLocalVar);

                        // On 429 both tokens begin rate limiting; the response is still returned
                        // for the caller to inspect.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorGetAndSearchAllLabelsDefaultImplementation(e, "/api/v2/labels", uriBuilderLocalVar.Path, ids, search, page, perPage, order, xRequestId);
                Events.ExecuteOnErrorGetAndSearchAllLabels(e);
                throw;
            }
        }

        /// <summary>
        /// The response returned by the endpoint <tt>GetAndSearchAllLabels</tt>
        /// </summary>
        public class GetAndSearchAllLabelsApiResponse : io.zaldatec.common.Client.ApiResponse, IGetAndSearchAllLabelsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<GetAndSearchAllLabelsApiResponse> Logger { get; }

            /// <summary>
            /// The ApiResponse constructor
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetAndSearchAllLabelsApiResponse(ILogger<GetAndSearchAllLabelsApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #nullable enable
            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryOk([NotNullWhen(true)] out io.zaldatec.access.Model.PageableLabelList? result)
            {
                result = null;

                try
                {
                    // Null for a status other than 200; a parse failure is logged and the method
                    // returns false.
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="PageableLabelList"/></returns>
            public io.zaldatec.access.Model.PageableLabelList? Ok()
            {
                if (false == IsOk)
                    return null;
                
                // The 200 body is a paged list; throws JsonException if it does not parse.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.PageableLabelList>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryBadRequest([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (false == IsBadRequest)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="BadCredentialsError"/></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (false == IsUnauthorized)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryForbidden([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (false == IsForbidden)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryInternalServerError([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (false == IsInternalServerError)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }
            #nullable disable
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="xRequestId">(optional)</param>
        private void ValidateGetLabel(Option<string?> xRequestId)
        {
            // Only an Option explicitly set to null is rejected; an unset request id sends no
            // header.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="id"></param>
        /// <param name="xRequestId"></param>
        private void AfterGetLabelDefaultImplementation(IGetLabelApiResponse apiResponseLocalVar, long id, Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="id"></param>
        /// <param name="xRequestId"></param>
        private void OnErrorGetLabelDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }




        /// <summary>
        /// Get a label 
        /// </summary>
        /// <param name="id">ID of the label to get </param>
        /// <param name="xRequestId">A unique request ID for idempotent request processing ** (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetLabelApiResponse</returns>
        public async Task<IGetLabelApiResponse?> GetLabelOrDefaultAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Any exception becomes null, after the inner call has already logged it and raised
            // the error event.
            try
            {
                return await GetLabelAsync(id, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get a label 
        /// </summary>
        /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the label to get </param>
        /// <param name="xRequestId">A unique request ID for idempotent request processing ** (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetLabelApiResponse</returns>
        public async Task<IGetLabelApiResponse?> GetLabelAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Created before the try so the catch block can report the path that was built.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetLabel(xRequestId);

                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // The braces are escaped by UriBuilder on assignment, so the replacement below
                    // looks for "%7Bid%7D".
                    uriBuilderLocalVar.Path = "/api/v2/labels/{id}";
                    // For id 1001 the request path becomes "/api/v2/labels/1001".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!, "o")); // header parameter

                    var tokenBaseLocalVars = new System.Collections.Generic.List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var oAuthTokenOAuthLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenOAuthLocalVar);
                    oAuthTokenOAuthLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var oAuthTokenUserLegitimationTokenLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oAuthTokenUserLegitimationTokenLocalVar);
                    oAuthTokenUserLegitimationTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // Reads one label; no body is sent, so no content type is set.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // Built from the body string already read, because the response message is
                        // disposed when the using block ends.
                        var apiResponseLocalVar = new GetLabelApiResponse(LoggerFactory.CreateLogger<GetLabelApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/labels/{id}", requestedAtLocalVar, this._jsonSerializerOptions);

                        AfterGetLabelDefaultImplementation(apiResponseLocalVar, id, xRequestId);

                        Events.ExecuteOnGetLabel(apiResponseLocalVar);

                        // A 429 is returned as a normal response after both tokens begin their
                        // rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorGetLabelDefaultImplementation(e, "/api/v2/labels/{id}", uriBuilderLocalVar.Path, id, xRequestId);
                Events.ExecuteOnErrorGetLabel(e);
                throw;
            }
        }

        /// <summary>
        /// The response returned by the endpoint <tt>GetLabel</tt>
        /// </summary>
        public class GetLabelApiResponse : io.zaldatec.common.Client.ApiResponse, IGetLabelApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<GetLabelApiResponse> Logger { get; }

            /// <summary>
            /// The ApiResponse constructor
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetLabelApiResponse(ILogger<GetLabelApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #nullable enable
            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryOk([NotNullWhen(true)] out io.zaldatec.access.Model.Label? result)
            {
                result = null;

                try
                {
                    // Returns null without throwing when the status is not 200.
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="Label"/></returns>
            public io.zaldatec.access.Model.Label? Ok()
            {
                if (false == IsOk)
                    return null;
                
                // Throws JsonException if a 200 body is not a valid Label.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.Label>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryBadRequest([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (false == IsBadRequest)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="BadCredentialsError"/></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (false == IsUnauthorized)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryForbidden([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (false == IsForbidden)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryNotFound([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                if (false == IsNotFound)
                    return null;
                
                // A 404 body is an ErrorMessage, parsed only when the status really is 404.
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type.
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns true if the response body can be deserialized to the provided type and the TResult is not null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response body can be deserialized to the provided type and the TResult is not null</returns>
            public bool TryInternalServerError([NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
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
            /// Gets the body object from the response if it can be deserialized to the provided type
            /// </summary>
            /// <exception cref="JsonException" />
            /// <returns><see cref="ErrorMessage"/></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (false == IsInternalServerError)
                    return null;
                
                return JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent!, _jsonSerializerOptions);
            }
            #nullable disable
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The status is logged as a structured value so the failing reply type can be
                // identified.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
