using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

#pragma warning disable 1591

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class TPPCredentialsApi : ITPPCredentialsApi
    {
        private System.Text.Json.JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public Microsoft.Extensions.Logging.ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi> Logger { get; }

        /// <summary>
        /// The <see cref="System.Net.Http.HttpClient"/>.
        /// </summary>
        public System.Net.Http.HttpClient HttpClient { get; }

        /// <summary>
        /// Provides hooks into the API events
        /// </summary>
        public TPPCredentialsApiEvents Events { get; }

        /// <summary>
        /// The token provider.
        /// </summary>
        public io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TPPCredentialsApi"/> class
        /// using Dependency Injection.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        /// <param name="httpClient">An instance of <see cref="System.Net.Http.HttpClient"/>.</param>
        /// <param name="jsonSerializerOptionsProvider"> A provider for JSON serialization and deserialization options.</param>
        /// <param name="tPPCredentialsApiEvents">Events that may be raised on this class.</param>
        /// <param name="oauthTokenProvider">The token provider.</param>
        public TPPCredentialsApi(Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi> logger, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory, System.Net.Http.HttpClient httpClient, io.zaldatec.common.Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider, TPPCredentialsApiEvents tPPCredentialsApiEvents, io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken> oauthTokenProvider)
        {
            // The options are read once, so later changes to the provider's instance are not
            // picked up. Every request body and every response parse shares this instance.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // The logger stored here is created from the factory.
            Logger = LoggerFactory.CreateLogger<TPPCredentialsApi>();
            HttpClient = httpClient;
            Events = tPPCredentialsApiEvents;
            OauthTokenProvider = oauthTokenProvider;
        }
        
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="tppCredentialsParams"></param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <returns></returns>
        private void ValidateCreateTppCredential(io.zaldatec.access.Model.TppCredentialsParams tppCredentialsParams, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // The body is required. A null body fails here before any token is requested or any
            // request is sent.
            if (tppCredentialsParams == null)
                throw new System.ArgumentNullException(nameof(tppCredentialsParams));

            // An option that was never set is allowed and sends no header. An option that was
            // explicitly set to null is rejected.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new System.ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="tppCredentialsParams"></param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        private void AfterCreateTppCredentialDefaultImplementation(ICreateTppCredentialApiResponse apiResponseLocalVar, io.zaldatec.access.Model.TppCredentialsParams tppCredentialsParams, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode,
                apiResponseLocalVar.Path
            );
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="tppCredentialsParams"></param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        private void OnErrorCreateTppCredentialDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, io.zaldatec.access.Model.TppCredentialsParams tppCredentialsParams, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, $"An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Creates a TPP credential set.
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException"></exception>
        /// <param name="tppCredentialsParams"></param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateTppCredentialApiResponse</returns>
        public async System.Threading.Tasks.Task<ICreateTppCredentialApiResponse?> CreateTppCredentialOrDefaultAsync(io.zaldatec.access.Model.TppCredentialsParams tppCredentialsParams, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Every exception, including cancellation and argument validation, becomes a null
            // result here. A non-success status is not an exception, so it still returns a
            // response object.
            try
            {
                return await CreateTppCredentialAsync(tppCredentialsParams, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A null result means the call failed before a response was built. The error was
                // already logged and raised as an event by the inner method.
                return null;
            }
        }

        /// <summary>
        /// Creates a TPP credential set.
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException"></exception>
        /// <param name="tppCredentialsParams"></param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateTppCredentialApiResponse</returns>
        public async System.Threading.Tasks.Task<ICreateTppCredentialApiResponse> CreateTppCredentialAsync(io.zaldatec.access.Model.TppCredentialsParams tppCredentialsParams, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {

            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateCreateTppCredential(tppCredentialsParams, xRequestId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Only the host, port and scheme come from BaseAddress. Any path in
                    // BaseAddress is replaced by the fixed path below. If BaseAddress is null this
                    // throws, and the catch block logs the exception, raises the error event and
                    // rethrows it.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = @"/api/v2/tppCredentials";
    

                    // The header is added only when the option is set. Validation has already
                    // rejected a set option holding null.
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));


                    // A body that is already a Stream is sent unchanged. Anything else is
                    // serialized to JSON with the shared serializer options, so naming and
                    // converters match the response parsing.
                    httpRequestMessageLocalVar.Content = (tppCredentialsParams as object) is System.IO.Stream stream
                        ? new System.Net.Http.StreamContent(stream)
                        : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(tppCredentialsParams, _jsonSerializerOptions));

                    // Every token that is attached to the request is recorded here, so that a 429
                    // reply can put each one into rate limiting.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    
                    // The token is fetched after the URI is set and before sending. Cancellation
                    // during the fetch surfaces through the catch block and is rethrown.
                    var tokenLocalVar1 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar1);
                    tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, "");
                    
                    var tokenLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar2);
                    tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? httpContentTypeLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    // StringContent defaults to text/plain, so the content type is replaced with
                    // the selected JSON type. The check on Content keeps this from running on a
                    // request with no body.
                    if (httpContentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(httpContentTypeLocalVar);

                    // Accept is added only if a type is selected. The typed accessors below expect
                    // JSON bodies.
                    string? httpAcceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (httpAcceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(httpAcceptLocalVar));

                    // The method is set last. Every header and the body are already in place
                    // before sending.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                    // The time is taken in UTC immediately before sending, so the logged duration
                    // covers the network round trip and the body read.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is buffered into a string before the response message is
                        // disposed. Later typed accessors therefore parse RawContent and never
                        // touch the disposed stream.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response object receives the path template, not the expanded path.
                        // Logs and events therefore group calls by endpoint.
                        TPPCredentialsApi.CreateTppCredentialApiResponse apiResponseLocalVar = new TPPCredentialsApi.CreateTppCredentialApiResponse(LoggerFactory.CreateLogger<TPPCredentialsApi.CreateTppCredentialApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/tppCredentials", requestedAtLocalVar, this._jsonSerializerOptions);

                        // The log line is written before the events run, so a handler that throws
                        // still leaves a log entry. That exception then goes to the catch block.
                        AfterCreateTppCredentialDefaultImplementation(apiResponseLocalVar, tppCredentialsParams, xRequestId);

                        // Subscribers see every status here, including errors and 429. Only
                        // exceptions reach the error event.
                        Events.ExecuteOnCreateTppCredential(apiResponseLocalVar);

                        // A 429 starts the rate limit on every token used for this call after the
                        // subscribers have run. The response is still returned normally and is not
                        // thrown.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Failures in validation, token retrieval, sending or event handlers all land
                // here. The path passed on is whatever the builder held when the failure happened,
                // which is empty if validation failed first.
                OnErrorCreateTppCredentialDefaultImplementation(e, "/api/v2/tppCredentials", uriBuilderLocalVar.Path, tppCredentialsParams, xRequestId);
                Events.ExecuteOnErrorCreateTppCredential(e);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }
        
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="xHTTPMethodOverride">Set this header to \&quot;DELETE\&quot; to simulate HTTP DELETE requests in environments where other HTTP methods are not well supported. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <returns></returns>
        private void ValidateDeleteTppCredential(io.zaldatec.common.Client.Option<string> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // An unset override is allowed. An override that was set to null throws, so a header
            // with a null value is never added.
            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
                throw new System.ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new System.ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="id">The ID of the TPP credential set to delete.</param>
        /// <param name="xHTTPMethodOverride">Set this header to \&quot;DELETE\&quot; to simulate HTTP DELETE requests in environments where other HTTP methods are not well supported. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        private void AfterDeleteTppCredentialDefaultImplementation(IDeleteTppCredentialApiResponse apiResponseLocalVar, long id, io.zaldatec.common.Client.Option<string> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode,
                apiResponseLocalVar.Path
            );
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="id">The ID of the TPP credential set to delete.</param>
        /// <param name="xHTTPMethodOverride">Set this header to \&quot;DELETE\&quot; to simulate HTTP DELETE requests in environments where other HTTP methods are not well supported. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        private void OnErrorDeleteTppCredentialDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, io.zaldatec.common.Client.Option<string> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, $"An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Deletes the specified TPP credential set.
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException"></exception>
        /// <param name="id">The ID of the TPP credential set to delete.</param>
        /// <param name="xHTTPMethodOverride">Set this header to \&quot;DELETE\&quot; to simulate HTTP DELETE requests in environments where other HTTP methods are not well supported. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteTppCredentialApiResponse</returns>
        public async System.Threading.Tasks.Task<IDeleteTppCredentialApiResponse?> DeleteTppCredentialOrDefaultAsync(long id, io.zaldatec.common.Client.Option<string> xHTTPMethodOverride = default, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Exceptions from the delete call, including cancellation, are turned into null.
            try
            {
                return await DeleteTppCredentialAsync(id, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Deletes the specified TPP credential set.
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException"></exception>
        /// <param name="id">The ID of the TPP credential set to delete.</param>
        /// <param name="xHTTPMethodOverride">Set this header to \&quot;DELETE\&quot; to simulate HTTP DELETE requests in environments where other HTTP methods are not well supported. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteTppCredentialApiResponse</returns>
        public async System.Threading.Tasks.Task<IDeleteTppCredentialApiResponse> DeleteTppCredentialAsync(long id, io.zaldatec.common.Client.Option<string> xHTTPMethodOverride = default, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {

            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateDeleteTppCredential(xHTTPMethodOverride, xRequestId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // As with create, only the host, port and scheme come from BaseAddress, and
                    // the path is set from the template. A null BaseAddress ends in the catch
                    // block and is rethrown.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = @"/api/v2/tppCredentials/{id}";
                    // UriBuilder escapes the braces when Path is assigned, so the template segment
                    // is stored as "%7Bid%7D" and the raw "{id}" would not match. For example, id
                    // 42 turns "/api/v2/tppCredentials/%7Bid%7D" into "/api/v2/tppCredentials/42".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));
    

                    // The override header is sent only when the caller sets it.
                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", io.zaldatec.access.Client.ClientUtils.ParameterToString(xHTTPMethodOverride.Value, "o"));

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));


                    // The tokens attached to this request are collected so that a 429 reply can
                    // throttle them.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    
                    var tokenLocalVar1 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar1);
                    tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, "");
                    
                    var tokenLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar2);
                    tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? httpAcceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (httpAcceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(httpAcceptLocalVar));

                    // A DELETE carries no body, so no content type is chosen.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Delete;

                    // The UTC time is captured right before the send and becomes RequestedAt on
                    // the response object.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is buffered while the response is still alive. A body-less 200
                        // yields an empty string.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The template "/api/v2/tppCredentials/{id}" is stored rather than the
                        // expanded path, so every delete shares one path label.
                        TPPCredentialsApi.DeleteTppCredentialApiResponse apiResponseLocalVar = new TPPCredentialsApi.DeleteTppCredentialApiResponse(LoggerFactory.CreateLogger<TPPCredentialsApi.DeleteTppCredentialApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/tppCredentials/{id}", requestedAtLocalVar, this._jsonSerializerOptions);

                        AfterDeleteTppCredentialDefaultImplementation(apiResponseLocalVar, id, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnDeleteTppCredential(apiResponseLocalVar);

                        // A 429 from delete throttles the tokens used. The caller still receives
                        // the response with status 429.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error is logged, the error event is raised, and the exception is rethrown
                // unchanged.
                OnErrorDeleteTppCredentialDefaultImplementation(e, "/api/v2/tppCredentials/{id}", uriBuilderLocalVar.Path, id, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorDeleteTppCredential(e);
                throw;
            }
        }
        
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="editTppCredentialParams"></param>
        /// <param name="xHTTPMethodOverride">Set this header to \&quot;PATCH\&quot; to simulate HTTP PATCH requests in environments where other HTTP methods are not well supported. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <returns></returns>
        private void ValidateEditTppCredential(io.zaldatec.access.Model.EditTppCredentialParams editTppCredentialParams, io.zaldatec.common.Client.Option<string> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // The edit body is required and is checked before the request is built.
            if (editTppCredentialParams == null)
                throw new System.ArgumentNullException(nameof(editTppCredentialParams));

            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
                throw new System.ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new System.ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="id">The ID of the TPP credential set to edit.</param>
        /// <param name="editTppCredentialParams"></param>
        /// <param name="xHTTPMethodOverride">Set this header to \&quot;PATCH\&quot; to simulate HTTP PATCH requests in environments where other HTTP methods are not well supported. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        private void AfterEditTppCredentialDefaultImplementation(IEditTppCredentialApiResponse apiResponseLocalVar, long id, io.zaldatec.access.Model.EditTppCredentialParams editTppCredentialParams, io.zaldatec.common.Client.Option<string> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode,
                apiResponseLocalVar.Path
            );
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="id">The ID of the TPP credential set to edit.</param>
        /// <param name="editTppCredentialParams"></param>
        /// <param name="xHTTPMethodOverride">Set this header to \&quot;PATCH\&quot; to simulate HTTP PATCH requests in environments where other HTTP methods are not well supported. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        private void OnErrorEditTppCredentialDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, io.zaldatec.access.Model.EditTppCredentialParams editTppCredentialParams, io.zaldatec.common.Client.Option<string> xHTTPMethodOverride, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, $"An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Edits the specified TPP credential set.
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException"></exception>
        /// <param name="id">The ID of the TPP credential set to edit.</param>
        /// <param name="editTppCredentialParams"></param>
        /// <param name="xHTTPMethodOverride">Set this header to \&quot;PATCH\&quot; to simulate HTTP PATCH requests in environments where other HTTP methods are not well supported. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IEditTppCredentialApiResponse</returns>
        public async System.Threading.Tasks.Task<IEditTppCredentialApiResponse?> EditTppCredentialOrDefaultAsync(long id, io.zaldatec.access.Model.EditTppCredentialParams editTppCredentialParams, io.zaldatec.common.Client.Option<string> xHTTPMethodOverride = default, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Exceptions from the edit call, including cancellation, are turned into null.
            try
            {
                return await EditTppCredentialAsync(id, editTppCredentialParams, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Edits the specified TPP credential set.
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException"></exception>
        /// <param name="id">The ID of the TPP credential set to edit.</param>
        /// <param name="editTppCredentialParams"></param>
        /// <param name="xHTTPMethodOverride">Set this header to \&quot;PATCH\&quot; to simulate HTTP PATCH requests in environments where other HTTP methods are not well supported. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IEditTppCredentialApiResponse</returns>
        public async System.Threading.Tasks.Task<IEditTppCredentialApiResponse> EditTppCredentialAsync(long id, io.zaldatec.access.Model.EditTppCredentialParams editTppCredentialParams, io.zaldatec.common.Client.Option<string> xHTTPMethodOverride = default, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {

            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateEditTppCredential(editTppCredentialParams, xHTTPMethodOverride, xRequestId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Host, port and scheme are taken from BaseAddress. The path below always
                    // starts at the server root.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = @"/api/v2/tppCredentials/{id}";
                    // The Path setter has already escaped the braces, so the placeholder is looked
                    // up in its escaped form. For example, id 7 gives "/api/v2/tppCredentials/7".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));
    

                    // The override header is sent only when the caller sets it, next to the real
                    // PATCH method.
                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", io.zaldatec.access.Client.ClientUtils.ParameterToString(xHTTPMethodOverride.Value, "o"));

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));


                    // A Stream body passes through as is. Otherwise the edit parameters are
                    // serialized with the same options that are later used to read the response.
                    httpRequestMessageLocalVar.Content = (editTppCredentialParams as object) is System.IO.Stream stream
                        ? new System.Net.Http.StreamContent(stream)
                        : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(editTppCredentialParams, _jsonSerializerOptions));

                    // The tokens are collected for the rate-limit step after the response arrives.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    
                    var tokenLocalVar1 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar1);
                    tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, "");
                    
                    var tokenLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar2);
                    tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? httpContentTypeLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    // This overrides the default text/plain of StringContent with the selected
                    // JSON media type. It is skipped when no type is selected.
                    if (httpContentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(httpContentTypeLocalVar);

                    string? httpAcceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (httpAcceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(httpAcceptLocalVar));

                    // The real PATCH method is used whether or not the override header is present.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Patch;

                    // The UTC send time is captured for the duration that is logged after the
                    // response.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is buffered before disposal so that Ok() and the error
                        // accessors can parse it later.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        TPPCredentialsApi.EditTppCredentialApiResponse apiResponseLocalVar = new TPPCredentialsApi.EditTppCredentialApiResponse(LoggerFactory.CreateLogger<TPPCredentialsApi.EditTppCredentialApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/tppCredentials/{id}", requestedAtLocalVar, this._jsonSerializerOptions);

                        AfterEditTppCredentialDefaultImplementation(apiResponseLocalVar, id, editTppCredentialParams, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnEditTppCredential(apiResponseLocalVar);

                        // A 429 from edit throttles the tokens that were attached to this request.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error is logged, the error event is raised, and the exception is rethrown
                // unchanged.
                OnErrorEditTppCredentialDefaultImplementation(e, "/api/v2/tppCredentials/{id}", uriBuilderLocalVar.Path, id, editTppCredentialParams, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorEditTppCredential(e);
                throw;
            }
        }
        
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="search">This parameter allows you to search for TPP credentials. (optional)</param>
        /// <param name="order">The optional order parameter can be used in order to specify the result order. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <returns></returns>
        private void ValidateGetAllTppCredentials(io.zaldatec.common.Client.Option<string> search, io.zaldatec.common.Client.Option<List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // An unset option is skipped. A set option holding null is rejected, so the query
            // never gets a null value.
            if (search.IsSet && search.Value == null)
                throw new System.ArgumentNullException(nameof(search));

            // The order list may be empty but must not be null once it is set. Page and perPage
            // are value options and need no null check.
            if (order.IsSet && order.Value == null)
                throw new System.ArgumentNullException(nameof(order));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new System.ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="search">This parameter allows you to search for TPP credentials. (optional)</param>
        /// <param name="page">The page index for paging. (optional)</param>
        /// <param name="perPage">The page size for paging. (optional)</param>
        /// <param name="order">The optional order parameter can be used in order to specify the result order. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        private void AfterGetAllTppCredentialsDefaultImplementation(IGetAllTppCredentialsApiResponse apiResponseLocalVar, io.zaldatec.common.Client.Option<string> search, io.zaldatec.common.Client.Option<int> page, io.zaldatec.common.Client.Option<int> perPage, io.zaldatec.common.Client.Option<List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode,
                apiResponseLocalVar.Path
            );
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="search">This parameter allows you to search for TPP credentials. (optional)</param>
        /// <param name="page">The page index for paging. (optional)</param>
        /// <param name="perPage">The page size for paging. (optional)</param>
        /// <param name="order">The optional order parameter can be used in order to specify the result order. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        private void OnErrorGetAllTppCredentialsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, io.zaldatec.common.Client.Option<string> search, io.zaldatec.common.Client.Option<int> page, io.zaldatec.common.Client.Option<int> perPage, io.zaldatec.common.Client.Option<List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, $"An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Returns the TPP credential sets, optionally filtered, paged and ordered.
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException"></exception>
        /// <param name="search">This parameter allows you to search for TPP credentials. (optional)</param>
        /// <param name="page">The page index for paging. (optional)</param>
        /// <param name="perPage">The page size for paging. (optional)</param>
        /// <param name="order">The optional order parameter can be used in order to specify the result order. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAllTppCredentialsApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetAllTppCredentialsApiResponse?> GetAllTppCredentialsOrDefaultAsync(io.zaldatec.common.Client.Option<string> search = default, io.zaldatec.common.Client.Option<int> page = default, io.zaldatec.common.Client.Option<int> perPage = default, io.zaldatec.common.Client.Option<List<string>> order = default, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Exceptions from the listing call, including cancellation, are turned into null.
            try
            {
                return await GetAllTppCredentialsAsync(search, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the TPP credential sets, optionally filtered, paged and ordered.
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException"></exception>
        /// <param name="search">This parameter allows you to search for TPP credentials. (optional)</param>
        /// <param name="page">The page index for paging. (optional)</param>
        /// <param name="perPage">The page size for paging. (optional)</param>
        /// <param name="order">The optional order parameter can be used in order to specify the result order. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAllTppCredentialsApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetAllTppCredentialsApiResponse> GetAllTppCredentialsAsync(io.zaldatec.common.Client.Option<string> search = default, io.zaldatec.common.Client.Option<int> page = default, io.zaldatec.common.Client.Option<int> perPage = default, io.zaldatec.common.Client.Option<List<string>> order = default, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {

            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetAllTppCredentials(search, order, xRequestId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Host, port and scheme are taken from BaseAddress. The query is attached
                    // after the path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = @"/api/v2/tppCredentials";
                    // ParseQueryString on an empty string returns the web collection whose
                    // ToString url-encodes names and values into "a=1&b=2". A plain
                    // NameValueCollection would print its type name instead. If no option is set,
                    // the query stays empty.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    if (search.IsSet)
                        parseQueryStringLocalVar["search"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(search.Value, "o");

                    if (page.IsSet)
                        parseQueryStringLocalVar["page"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(page.Value, "o");

                    if (perPage.IsSet)
                        parseQueryStringLocalVar["perPage"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(perPage.Value, "o");

                    if (order.IsSet)
                        parseQueryStringLocalVar["order"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(order.Value, "o");

                    // The query is assigned before RequestUri is read below; reordering these two
                    // lines would drop every filter. For example, page 2 and perPage 20 give
                    // "?page=2&perPage=20".
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));


                    // The tokens used on this request are kept so that a 429 reply can start their
                    // rate limit.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    
                    var tokenLocalVar1 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar1);
                    tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, "");
                    
                    var tokenLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar2);
                    tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? httpAcceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (httpAcceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(httpAcceptLocalVar));

                    // A GET carries no body, so only Accept is set.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    // The UTC send time is captured just before the request leaves.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The page body is read fully into memory before the response is disposed.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        TPPCredentialsApi.GetAllTppCredentialsApiResponse apiResponseLocalVar = new TPPCredentialsApi.GetAllTppCredentialsApiResponse(LoggerFactory.CreateLogger<TPPCredentialsApi.GetAllTppCredentialsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/tppCredentials", requestedAtLocalVar, this._jsonSerializerOptions);

                        AfterGetAllTppCredentialsDefaultImplementation(apiResponseLocalVar, search, page, perPage, order, xRequestId);

                        Events.ExecuteOnGetAllTppCredentials(apiResponseLocalVar);

                        // A 429 from the listing starts the rate limit on each recorded token.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error is logged, the error event is raised, and the exception is rethrown
                // unchanged.
                OnErrorGetAllTppCredentialsDefaultImplementation(e, "/api/v2/tppCredentials", uriBuilderLocalVar.Path, search, page, perPage, order, xRequestId);
                Events.ExecuteOnErrorGetAllTppCredentials(e);
                throw;
            }
        }
        
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="ids">Specify a comma-separated list of IDs if you want to limit the result to the given TPP authentication groups. </param>
        /// <param name="name">Fetch only the TPP authentication group with this exact name </param>
        /// <param name="bankBlz">Fetch all authentication groups of TPPs which support these banks </param>
        /// <param name="bankName">Fetch all authentication groups of TPPs which support these banks </param>
        /// <param name="order">The optional order parameter can be used in order to specify the result order. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <returns></returns>
        private void ValidateGetAndSearchTppAuthenticationGroups(io.zaldatec.common.Client.Option<List<long>> ids, io.zaldatec.common.Client.Option<string> name, io.zaldatec.common.Client.Option<string> bankBlz, io.zaldatec.common.Client.Option<string> bankName, io.zaldatec.common.Client.Option<List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // The same rule applies to all set options: a present option must hold a value. An
            // empty id list is still accepted.
            if (ids.IsSet && ids.Value == null)
                throw new System.ArgumentNullException(nameof(ids));

            if (name.IsSet && name.Value == null)
                throw new System.ArgumentNullException(nameof(name));

            if (bankBlz.IsSet && bankBlz.Value == null)
                throw new System.ArgumentNullException(nameof(bankBlz));

            if (bankName.IsSet && bankName.Value == null)
                throw new System.ArgumentNullException(nameof(bankName));

            if (order.IsSet && order.Value == null)
                throw new System.ArgumentNullException(nameof(order));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new System.ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="ids">Specify a comma-separated list of IDs if you want to limit the result to the given TPP authentication groups. </param>
        /// <param name="name">Fetch only the TPP authentication group with this exact name </param>
        /// <param name="bankBlz">Fetch all authentication groups of TPPs which support these banks </param>
        /// <param name="bankName">Fetch all authentication groups of TPPs which support these banks </param>
        /// <param name="page">The page index for paging. (optional)</param>
        /// <param name="perPage">The page size for paging. (optional)</param>
        /// <param name="order">The optional order parameter can be used in order to specify the result order. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        private void AfterGetAndSearchTppAuthenticationGroupsDefaultImplementation(IGetAndSearchTppAuthenticationGroupsApiResponse apiResponseLocalVar, io.zaldatec.common.Client.Option<List<long>> ids, io.zaldatec.common.Client.Option<string> name, io.zaldatec.common.Client.Option<string> bankBlz, io.zaldatec.common.Client.Option<string> bankName, io.zaldatec.common.Client.Option<int> page, io.zaldatec.common.Client.Option<int> perPage, io.zaldatec.common.Client.Option<List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode,
                apiResponseLocalVar.Path
            );
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="ids">Specify a comma-separated list of IDs if you want to limit the result to the given TPP authentication groups. </param>
        /// <param name="name">Fetch only the TPP authentication group with this exact name </param>
        /// <param name="bankBlz">Fetch all authentication groups of TPPs which support these banks </param>
        /// <param name="bankName">Fetch all authentication groups of TPPs which support these banks </param>
        /// <param name="page">The page index for paging. (optional)</param>
        /// <param name="perPage">The page size for paging. (optional)</param>
        /// <param name="order">The optional order parameter can be used in order to specify the result order. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        private void OnErrorGetAndSearchTppAuthenticationGroupsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, io.zaldatec.common.Client.Option<List<long>> ids, io.zaldatec.common.Client.Option<string> name, io.zaldatec.common.Client.Option<string> bankBlz, io.zaldatec.common.Client.Option<string> bankName, io.zaldatec.common.Client.Option<int> page, io.zaldatec.common.Client.Option<int> perPage, io.zaldatec.common.Client.Option<List<string>> order, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, $"An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get the available TPP authentication groups, optionally filtered by the given parameters.
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException"></exception>
        /// <param name="ids">Specify a comma-separated list of IDs if you want to limit the result to the given TPP authentication groups. </param>
        /// <param name="name">Fetch only the TPP authentication group with this exact name </param>
        /// <param name="bankBlz">Fetch all authentication groups of TPPs which support these banks </param>
        /// <param name="bankName">Fetch all authentication groups of TPPs which support these banks </param>
        /// <param name="page">The page index for paging. (optional)</param>
        /// <param name="perPage">The page size for paging. (optional)</param>
        /// <param name="order">The optional order parameter can be used in order to specify the result order. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAndSearchTppAuthenticationGroupsApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetAndSearchTppAuthenticationGroupsApiResponse?> GetAndSearchTppAuthenticationGroupsOrDefaultAsync(io.zaldatec.common.Client.Option<List<long>> ids = default, io.zaldatec.common.Client.Option<string> name = default, io.zaldatec.common.Client.Option<string> bankBlz = default, io.zaldatec.common.Client.Option<string> bankName = default, io.zaldatec.common.Client.Option<int> page = default, io.zaldatec.common.Client.Option<int> perPage = default, io.zaldatec.common.Client.Option<List<string>> order = default, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Exceptions from the search call, including cancellation, are turned into null.
            try
            {
                return await GetAndSearchTppAuthenticationGroupsAsync(ids, name, bankBlz, bankName, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get the available TPP authentication groups, optionally filtered by the given parameters.
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException"></exception>
        /// <param name="ids">Specify a comma-separated list of IDs if you want to limit the result to the given TPP authentication groups. </param>
        /// <param name="name">Fetch only the TPP authentication group with this exact name </param>
        /// <param name="bankBlz">Fetch all authentication groups of TPPs which support these banks </param>
        /// <param name="bankName">Fetch all authentication groups of TPPs which support these banks </param>
        /// <param name="page">The page index for paging. (optional)</param>
        /// <param name="perPage">The page size for paging. (optional)</param>
        /// <param name="order">The optional order parameter can be used in order to specify the result order. (optional)</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetAndSearchTppAuthenticationGroupsApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetAndSearchTppAuthenticationGroupsApiResponse> GetAndSearchTppAuthenticationGroupsAsync(io.zaldatec.common.Client.Option<List<long>> ids = default, io.zaldatec.common.Client.Option<string> name = default, io.zaldatec.common.Client.Option<string> bankBlz = default, io.zaldatec.common.Client.Option<string> bankName = default, io.zaldatec.common.Client.Option<int> page = default, io.zaldatec.common.Client.Option<int> perPage = default, io.zaldatec.common.Client.Option<List<string>> order = default, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {

            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetAndSearchTppAuthenticationGroups(ids, name, bankBlz, bankName, order, xRequestId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Host, port and scheme come from BaseAddress. The fixed search path and any
                    // filters are added below.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = @"/api/v2/tppCredentials/tppAuthenticationGroups";
                    // This is the same encoding collection as in the credentials listing. Only
                    // options that are set add a key, so unset filters never reach the server as
                    // empty values.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    if (ids.IsSet)
                        parseQueryStringLocalVar["ids"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(ids.Value, "o");

                    if (name.IsSet)
                        parseQueryStringLocalVar["name"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(name.Value, "o");

                    if (bankBlz.IsSet)
                        parseQueryStringLocalVar["bankBlz"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(bankBlz.Value, "o");

                    if (bankName.IsSet)
                        parseQueryStringLocalVar["bankName"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(bankName.Value, "o");

                    if (page.IsSet)
                        parseQueryStringLocalVar["page"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(page.Value, "o");

                    if (perPage.IsSet)
                        parseQueryStringLocalVar["perPage"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(perPage.Value, "o");

                    if (order.IsSet)
                        parseQueryStringLocalVar["order"] = io.zaldatec.access.Client.ClientUtils.ParameterToString(order.Value, "o");

                    // The query must be on the builder before its Uri is taken for the request. If
                    // no filter is set, the URI carries no query at all.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));


                    // The tokens used on this search are kept so that a 429 reply can start their
                    // rate limit.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    
                    var tokenLocalVar1 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar1);
                    tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, "");
                    
                    var tokenLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar2);
                    tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? httpAcceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (httpAcceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(httpAcceptLocalVar));

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    // The UTC send time is captured just before the request leaves.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read fully before disposal, because the typed accessors work
                        // only from RawContent.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        TPPCredentialsApi.GetAndSearchTppAuthenticationGroupsApiResponse apiResponseLocalVar = new TPPCredentialsApi.GetAndSearchTppAuthenticationGroupsApiResponse(LoggerFactory.CreateLogger<TPPCredentialsApi.GetAndSearchTppAuthenticationGroupsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/tppCredentials/tppAuthenticationGroups", requestedAtLocalVar, this._jsonSerializerOptions);

                        AfterGetAndSearchTppAuthenticationGroupsDefaultImplementation(apiResponseLocalVar, ids, name, bankBlz, bankName, page, perPage, order, xRequestId);

                        Events.ExecuteOnGetAndSearchTppAuthenticationGroups(apiResponseLocalVar);

                        // A 429 from the search starts the rate limit on each recorded token.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error is logged, the error event is raised, and the exception is rethrown
                // unchanged.
                OnErrorGetAndSearchTppAuthenticationGroupsDefaultImplementation(e, "/api/v2/tppCredentials/tppAuthenticationGroups", uriBuilderLocalVar.Path, ids, name, bankBlz, bankName, page, perPage, order, xRequestId);
                Events.ExecuteOnErrorGetAndSearchTppAuthenticationGroups(e);
                throw;
            }
        }
        
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <returns></returns>
        private void ValidateGetTppCredential(io.zaldatec.common.Client.Option<string> xRequestId)
        {
            // Only the request id can be null. The numeric id is a value type.
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new System.ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="id">The ID of the tpp credential set to fetch.</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        private void AfterGetTppCredentialDefaultImplementation(IGetTppCredentialApiResponse apiResponseLocalVar, long id, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode,
                apiResponseLocalVar.Path
            );
        }

        /// <summary>
        /// Logs an error that occurred while sending the request
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="id">The ID of the tpp credential set to fetch.</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        private void OnErrorGetTppCredentialDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, io.zaldatec.common.Client.Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, $"An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get a specific TPP credentials set.
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException"></exception>
        /// <param name="id">The ID of the tpp credential set to fetch.</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetTppCredentialApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetTppCredentialApiResponse?> GetTppCredentialOrDefaultAsync(long id, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Exceptions from the fetch call, including cancellation, are turned into null.
            try
            {
                return await GetTppCredentialAsync(id, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get a specific TPP credentials set.
        /// </summary>
        /// <exception cref="io.zaldatec.common.Client.ApiException"></exception>
        /// <param name="id">The ID of the tpp credential set to fetch.</param>
        /// <param name="xRequestId">An optional client-provided Request ID to group related request together. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetTppCredentialApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetTppCredentialApiResponse> GetTppCredentialAsync(long id, io.zaldatec.common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default)
        {

            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetTppCredential(xRequestId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Host, port and scheme are taken from BaseAddress, and the id is filled into
                    // the path below.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = @"/api/v2/tppCredentials/{id}";
                    // The placeholder is matched as "%7Bid%7D" because UriBuilder escaped the
                    // braces on assignment. A negative id such as -3 is sent as "-3", and the
                    // server decides whether it exists.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));
    

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", io.zaldatec.access.Client.ClientUtils.ParameterToString(xRequestId.Value, "o"));


                    // The tokens used on this fetch are kept so that a 429 reply can start their
                    // rate limit.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    
                    var tokenLocalVar1 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar1);
                    tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, "");
                    
                    var tokenLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar2);
                    tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? httpAcceptLocalVar = io.zaldatec.access.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (httpAcceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(httpAcceptLocalVar));

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    // The UTC send time is captured just before the request leaves.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is buffered so that it can be deserialized after the response
                        // is disposed.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        TPPCredentialsApi.GetTppCredentialApiResponse apiResponseLocalVar = new TPPCredentialsApi.GetTppCredentialApiResponse(LoggerFactory.CreateLogger<TPPCredentialsApi.GetTppCredentialApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/tppCredentials/{id}", requestedAtLocalVar, this._jsonSerializerOptions);

                        AfterGetTppCredentialDefaultImplementation(apiResponseLocalVar, id, xRequestId);

                        Events.ExecuteOnGetTppCredential(apiResponseLocalVar);

                        // A 429 from the fetch starts the rate limit on each recorded token.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error is logged, the error event is raised, and the exception is rethrown
                // unchanged.
                OnErrorGetTppCredentialDefaultImplementation(e, "/api/v2/tppCredentials/{id}", uriBuilderLocalVar.Path, id, xRequestId);
                Events.ExecuteOnErrorGetTppCredential(e);
                throw;
            }
        }
    
        /// <summary>
        /// This is the API response class representing the response of the POST request to /api/v2/tppCredentials
        /// </summary>
        public partial class CreateTppCredentialApiResponse : io.zaldatec.common.Client.ApiResponse, ICreateTppCredentialApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            /// <value>
            /// The logger.
            /// </value>
            public Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi.CreateTppCredentialApiResponse> Logger { get; }
        
            /// <summary>
            /// Initializes a fully cofigured <see cref="CreateTppCredentialApiResponse"/>.
            /// </summary>
            public CreateTppCredentialApiResponse(Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi.CreateTppCredentialApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Parse failures are logged under the response type's own category.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.Created"/>
            /// </summary>
            public bool IsCreated => System.Net.HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>201 Created</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.TppCredentials? Created()
            {
                // Asking for the 201 body on any other status returns null without parsing. Null
                // therefore also means the status was not 201.
                if (!IsCreated)
                    return null;

                // A malformed body throws JsonException from here. A body that is the JSON literal
                // null returns null.
                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.TppCredentials>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>201 Created</code> does not equal <code>null</code>
            /// </summary>
            public bool TryCreated([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.TppCredentials? result)
            {
                // The result starts as null, so a parse failure leaves it null and the method
                // returns false.
                result = null;
                try
                {
                    result = Created();
                }
                catch (Exception e)
                {
                    // A parse error is logged with its status code and not rethrown. Callers see
                    // only false.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Created);
                }
                // False covers three cases: a different status, an unparsable body, or a JSON null
                // body.
                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.BadRequest"/>
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>400 Bad Request</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                // Any status other than 400 returns null before parsing.
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>400 Bad Request</code> does not equal <code>null</code>
            /// </summary>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>401 Unauthorized</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                // A 401 body is parsed as a credentials error, not as the general error message.
                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>401 Unauthorized</code> does not equal <code>null</code>
            /// </summary>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.Forbidden"/>
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>403 Forbidden</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>403 Forbidden</code> does not equal <code>null</code>
            /// </summary>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.UnprocessableEntity"/>
            /// </summary>
            public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>422 Unprocessable Entity</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>422 Unprocessable Entity</code> does not equal <code>null</code>
            /// </summary>
            public bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.UnprocessableEntity);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.InternalServerError"/>
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>500 Internal Server Error</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>500 Internal Server Error</code> does not equal <code>null</code>
            /// </summary>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Logs an error that occurred while deserializing the response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The status code goes into a structured placeholder, so logs can be filtered by
                // the failing status.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }       

        /// <summary>
        /// This is the API response class representing the response of the DELETE request to /api/v2/tppCredentials/{id}
        /// </summary>
        public partial class DeleteTppCredentialApiResponse : io.zaldatec.common.Client.ApiResponse, IDeleteTppCredentialApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            /// <value>
            /// The logger.
            /// </value>
            public Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi.DeleteTppCredentialApiResponse> Logger { get; }
        
            /// <summary>
            /// Initializes a fully cofigured <see cref="DeleteTppCredentialApiResponse"/>.
            /// </summary>
            public DeleteTppCredentialApiResponse(Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi.DeleteTppCredentialApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.BadRequest"/>
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>400 Bad Request</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                // Delete has no typed 200 body; success is checked only through IsOk. Error
                // statuses parse their bodies.
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>400 Bad Request</code> does not equal <code>null</code>
            /// </summary>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>401 Unauthorized</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>401 Unauthorized</code> does not equal <code>null</code>
            /// </summary>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.Forbidden"/>
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>403 Forbidden</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>403 Forbidden</code> does not equal <code>null</code>
            /// </summary>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.NotFound"/>
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>404 Not Found</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>404 Not Found</code> does not equal <code>null</code>
            /// </summary>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.InternalServerError"/>
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>500 Internal Server Error</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>500 Internal Server Error</code> does not equal <code>null</code>
            /// </summary>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Logs an error that occurred while deserializing the response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The status code goes into a structured placeholder for the failed parse.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }       

        /// <summary>
        /// This is the API response class representing the response of the PATCH request to /api/v2/tppCredentials/{id}
        /// </summary>
        public partial class EditTppCredentialApiResponse : io.zaldatec.common.Client.ApiResponse, IEditTppCredentialApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            /// <value>
            /// The logger.
            /// </value>
            public Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi.EditTppCredentialApiResponse> Logger { get; }
        
            /// <summary>
            /// Initializes a fully cofigured <see cref="EditTppCredentialApiResponse"/>.
            /// </summary>
            public EditTppCredentialApiResponse(Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi.EditTppCredentialApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>200 OK</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.TppCredentials? Ok()
            {
                // Any status other than 200 returns null without parsing.
                if (!IsOk)
                    return null;

                // The edited credential set is parsed from the buffered body with the shared
                // options.
                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.TppCredentials>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>200 OK</code> does not equal <code>null</code>
            /// </summary>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.TppCredentials? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.BadRequest"/>
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>400 Bad Request</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>400 Bad Request</code> does not equal <code>null</code>
            /// </summary>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>401 Unauthorized</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>401 Unauthorized</code> does not equal <code>null</code>
            /// </summary>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.Forbidden"/>
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>403 Forbidden</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>403 Forbidden</code> does not equal <code>null</code>
            /// </summary>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.NotFound"/>
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>404 Not Found</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>404 Not Found</code> does not equal <code>null</code>
            /// </summary>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.UnprocessableEntity"/>
            /// </summary>
            public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>422 Unprocessable Entity</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>422 Unprocessable Entity</code> does not equal <code>null</code>
            /// </summary>
            public bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.UnprocessableEntity);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.InternalServerError"/>
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>500 Internal Server Error</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>500 Internal Server Error</code> does not equal <code>null</code>
            /// </summary>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Logs an error that occurred while deserializing the response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The status code goes into a structured placeholder for the failed parse.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }       

        /// <summary>
        /// This is the API response class representing the response of the GET request to /api/v2/tppCredentials
        /// </summary>
        public partial class GetAllTppCredentialsApiResponse : io.zaldatec.common.Client.ApiResponse, IGetAllTppCredentialsApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            /// <value>
            /// The logger.
            /// </value>
            public Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi.GetAllTppCredentialsApiResponse> Logger { get; }
        
            /// <summary>
            /// Initializes a fully cofigured <see cref="GetAllTppCredentialsApiResponse"/>.
            /// </summary>
            public GetAllTppCredentialsApiResponse(Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi.GetAllTppCredentialsApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>200 OK</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.PageableTppCredentialResources? Ok()
            {
                if (!IsOk)
                    return null;

                // A 200 carries one page of credential sets. An empty page still parses to a
                // non-null object.
                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.PageableTppCredentialResources>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>200 OK</code> does not equal <code>null</code>
            /// </summary>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.PageableTppCredentialResources? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.BadRequest"/>
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>400 Bad Request</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>400 Bad Request</code> does not equal <code>null</code>
            /// </summary>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>401 Unauthorized</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>401 Unauthorized</code> does not equal <code>null</code>
            /// </summary>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.Forbidden"/>
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>403 Forbidden</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>403 Forbidden</code> does not equal <code>null</code>
            /// </summary>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.InternalServerError"/>
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>500 Internal Server Error</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>500 Internal Server Error</code> does not equal <code>null</code>
            /// </summary>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Logs an error that occurred while deserializing the response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The status code goes into a structured placeholder for the failed parse.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }       

        /// <summary>
        /// This is the API response class representing the response of the GET request to /api/v2/tppCredentials/tppAuthenticationGroups
        /// </summary>
        public partial class GetAndSearchTppAuthenticationGroupsApiResponse : io.zaldatec.common.Client.ApiResponse, IGetAndSearchTppAuthenticationGroupsApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            /// <value>
            /// The logger.
            /// </value>
            public Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi.GetAndSearchTppAuthenticationGroupsApiResponse> Logger { get; }
        
            /// <summary>
            /// Initializes a fully cofigured <see cref="GetAndSearchTppAuthenticationGroupsApiResponse"/>.
            /// </summary>
            public GetAndSearchTppAuthenticationGroupsApiResponse(Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi.GetAndSearchTppAuthenticationGroupsApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>200 OK</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.PageableTppAuthenticationGroupResources? Ok()
            {
                if (!IsOk)
                    return null;

                // A 200 carries one page of authentication groups.
                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.PageableTppAuthenticationGroupResources>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>200 OK</code> does not equal <code>null</code>
            /// </summary>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.PageableTppAuthenticationGroupResources? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.BadRequest"/>
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>400 Bad Request</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>400 Bad Request</code> does not equal <code>null</code>
            /// </summary>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>401 Unauthorized</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>401 Unauthorized</code> does not equal <code>null</code>
            /// </summary>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.Forbidden"/>
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>403 Forbidden</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>403 Forbidden</code> does not equal <code>null</code>
            /// </summary>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.InternalServerError"/>
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>500 Internal Server Error</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>500 Internal Server Error</code> does not equal <code>null</code>
            /// </summary>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Logs an error that occurred while deserializing the response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The status code goes into a structured placeholder for the failed parse.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }       

        /// <summary>
        /// This is the API response class representing the response of the GET request to /api/v2/tppCredentials/{id}
        /// </summary>
        public partial class GetTppCredentialApiResponse : io.zaldatec.common.Client.ApiResponse, IGetTppCredentialApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            /// <value>
            /// The logger.
            /// </value>
            public Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi.GetTppCredentialApiResponse> Logger { get; }
        
            /// <summary>
            /// Initializes a fully cofigured <see cref="GetTppCredentialApiResponse"/>.
            /// </summary>
            public GetTppCredentialApiResponse(Microsoft.Extensions.Logging.ILogger<TPPCredentialsApi.GetTppCredentialApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>200 OK</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.TppCredentials? Ok()
            {
                if (!IsOk)
                    return null;

                // A 200 carries the single requested credential set.
                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.TppCredentials>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>200 OK</code> does not equal <code>null</code>
            /// </summary>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.TppCredentials? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.BadRequest"/>
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>400 Bad Request</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>400 Bad Request</code> does not equal <code>null</code>
            /// </summary>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>401 Unauthorized</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>401 Unauthorized</code> does not equal <code>null</code>
            /// </summary>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.BadCredentialsError? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.Forbidden"/>
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>403 Forbidden</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>403 Forbidden</code> does not equal <code>null</code>
            /// </summary>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.NotFound"/>
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>404 Not Found</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>404 Not Found</code> does not equal <code>null</code>
            /// </summary>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Returns true if <see cref="StatusCode"/> equals to <see cref="System.Net.HttpStatusCode.InternalServerError"/>
            /// </summary>
            public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the deserialized HTTP body of HTTP status code <code>500 Internal Server Error</code>
            /// </summary>
            /// <returns></returns>
            public io.zaldatec.access.Model.ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.ErrorMessage>(RawContent, _jsonSerializerOptions);
            }
        
            /// <summary>
            /// Returns true if the deserialized HTTP body of HTTP status code <code>500 Internal Server Error</code> does not equal <code>null</code>
            /// </summary>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out io.zaldatec.access.Model.ErrorMessage? result)
            {
                result = null;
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
            /// Logs an error that occurred while deserializing the response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The status code goes into a structured placeholder for the failed parse.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }       
    }
}
#pragma warning restore 1591
