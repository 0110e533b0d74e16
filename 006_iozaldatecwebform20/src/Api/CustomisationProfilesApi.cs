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
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// Customisation Profiles
    /// </summary>
    public sealed class CustomisationProfilesApi : ICustomisationProfilesApi, io.zaldatec.common.Api.IApi
    {
        /// <summary>
        /// Shared with every response object built here, so request bodies and response bodies use
        /// the same JSON settings.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory.
        /// </summary>
        public Microsoft.Extensions.Logging.ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger.
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<CustomisationProfilesApi> Logger { get; }

        /// <summary>
        /// The HttpClient.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// An event to track the progress of each operation.
        /// </summary>
        public CustomisationProfilesApiEvents Events { get; }

        /// <summary>
        /// A token provider
        /// </summary>
        public io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomisationProfilesApi" /> class.
        /// </summary>
        /// <param name="httpClient">An HttpClient instance</param>
        /// <param name="jsonSerializerOptionsProvider">A jsonSerializerOptionsProvider instance</param>
        /// <param name="customisationProfilesApiEvents">A CustomisationProfilesApiEvents instance.</param>
        /// <param name="oauthTokenProvider">A OAuthToken token provider.</param>
        public CustomisationProfilesApi(Microsoft.Extensions.Logging.ILogger<CustomisationProfilesApi> logger, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory, HttpClient httpClient, io.zaldatec.common.Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider, CustomisationProfilesApiEvents customisationProfilesApiEvents, io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken> oauthTokenProvider)
        {
            // Taken once from the provider and reused for every call and every response this
            // instance creates.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // Every log line from the request methods goes through this logger, created from the
            // factory by type name.
            Logger = loggerFactory.CreateLogger<CustomisationProfilesApi>();
            HttpClient = httpClient;
            Events = customisationProfilesApiEvents;
            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// Runs inside the try of CreateProfileAsync, so a null body is logged, raised as an error
        /// event and rethrown as ArgumentNullException before any token is fetched or any request
        /// is sent.
        /// </summary>
        private void ValidateCreateProfile(CreateProfileDetails createProfileDetails)
        {
            if (createProfileDetails == null)
                throw new ArgumentNullException(nameof(createProfileDetails));
        }

        /// <summary>
        /// Logs the elapsed seconds between RequestedAt and DownloadedAt, together with the status
        /// code, for every response, including 4xx, 5xx and 429.
        /// </summary>
        private void AfterCreateProfileDefaultImplementation(ICreateProfileApiResponse apiResponseLocalVar, CreateProfileDetails createProfileDetails)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", apiResponseLocalVar.DownloadedAt.Subtract(apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Called for any exception in CreateProfileAsync, whether it comes from validation, the
        /// token provider, the send or reading the body. The path arguments are accepted but the
        /// message does not include them.
        /// </summary>
        private void OnErrorCreateProfileDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, CreateProfileDetails createProfileDetails)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// 
        /// Create a new profile.
        /// </summary>
        /// <param name="createProfileDetails">The request body</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateProfileApiResponse</returns>
        public async System.Threading.Tasks.Task<ICreateProfileApiResponse> CreateProfileOrDefaultAsync(CreateProfileDetails createProfileDetails, CancellationToken cancellationToken = default)
        {

            // Every exception becomes a null result here, including ArgumentNullException,
            // OperationCanceledException and network failures. CreateProfileAsync has already
            // logged the error and raised the error event before rethrowing, so callers only lose
            // the exception object.
            try
            {
                return await CreateProfileAsync(createProfileDetails, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A null result can only mean an exception. A server error such as 400 or 500
                // still comes back as a response object.
                return null;
            }
        }

        /// <summary>
        /// 
        /// Create a new profile.
        /// </summary>
        /// <param name="createProfileDetails">The request body</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateProfileApiResponse</returns>
        public async System.Threading.Tasks.Task<ICreateProfileApiResponse> CreateProfileAsync(CreateProfileDetails createProfileDetails, CancellationToken cancellationToken = default)
        {

            // Created outside the try so the catch block can pass its Path to the error hook. If
            // the failure happens before the path is set, the hook receives the default path of a
            // new UriBuilder.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // Validation is inside the try, so a null argument also triggers the error log and
                // the error event before it is rethrown.
                ValidateCreateProfile(createProfileDetails);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the host, port and scheme are copied from BaseAddress. Any path in
                    // BaseAddress is not carried over, and the endpoint path is always absolute
                    // from the root. HttpClient.BaseAddress must be set, or reading it here throws
                    // inside the try.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/profiles";

                    // A body object that is itself a Stream is sent unchanged as StreamContent.
                    // Any other object is serialized to JSON with the shared options.
                    // StringContent starts with a text/plain content type, which the Content-Type
                    // step below replaces.
                    httpRequestMessageLocalVar.Content = ((object)createProfileDetails as System.IO.Stream) == null ? new StringContent(System.Text.Json.JsonSerializer.Serialize(createProfileDetails, _jsonSerializerOptions)) : new StreamContent((object)createProfileDetails as System.IO.Stream);

                    // Collects every token used to sign this request, so that a 429 response can
                    // start rate limiting on exactly those tokens.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();


                    // The URI is fixed before the token is fetched and applied, so the token sees
                    // the final request target.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched per call, after validation, so invalid arguments never
                    // consume a token. The await can end with cancellation, which goes to the
                    // catch like any other failure.
                    io.zaldatec.common.Client.OAuthToken tokenOAuthToken = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenOAuthToken);
                    // Puts the token into the request headers. This must happen before SendAsync,
                    // because the request cannot be changed once it has been sent.
                    tokenOAuthToken.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                    // The Content-Type is set only when there is a body. Here there always is one,
                    // because the body was assigned above.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string []{"application/json"});
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }
                    string acceptLocalVar;
                    // The Accept header is added only when the selector returns a value. With a
                    // null result the request goes out without Accept.
                    if((acceptLocalVar = ClientUtils.SelectHeaderAccept(new string [] { "application/json" })) != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // Captured in UTC immediately before sending, so the duration logged later
                    // covers the send and the full read of the body.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The response is disposed when this block exits, so everything the caller
                    // needs must be copied out first.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string here, so the returned response
                        // object does not depend on the disposed HttpResponseMessage content
                        // stream. The cancellation token also covers this read.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The path template, not the expanded path, is stored on the response. For
                        // Create there is nothing to expand, so the two are equal.
                        io.zaldatec.web_form_20.Api.CustomisationProfilesApi.CreateProfileApiResponse apiResponseLocalVar = new(LoggerFactory.CreateLogger<CreateProfileApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/profiles", requestedAtLocalVar, _jsonSerializerOptions);

                        // The order is log, then event, then rate limit. Event handlers see the
                        // response before any token is marked as rate limited.
                        AfterCreateProfileDefaultImplementation(apiResponseLocalVar, createProfileDetails);

                        Events.ExecuteOnCreateProfile(apiResponseLocalVar);

                        // A 429 response is not turned into an exception. It is returned like any
                        // other status code, after every token used for this request has started
                        // its rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (io.zaldatec.common.Client.TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        // Any status code reaches the caller here. The caller has to check the
                        // Is... properties on the response.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs the error and then raises the error event before rethrowing, so
                // CreateProfileOrDefaultAsync can return null without losing either.
                OnErrorCreateProfileDefaultImplementation(e, "/api/profiles", uriBuilderLocalVar.Path, createProfileDetails);
                Events.ExecuteOnErrorCreateProfile(e);
                // Rethrows with the original stack trace, so the caller sees the same exception
                // type that was thrown.
                throw;
            }
        }

        /// <summary>
        /// Only null is rejected. An empty id passes and produces a path ending in
        /// "/api/profiles/".
        /// </summary>
        private void ValidateDeleteProfile(string id)
        {
            if (id == null)
                throw new ArgumentNullException(nameof(id));
        }

        /// <summary>
        /// Same log format as the other operations: elapsed seconds and status, for every status
        /// code.
        /// </summary>
        private void AfterDeleteProfileDefaultImplementation(IDeleteProfileApiResponse apiResponseLocalVar, string id)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", apiResponseLocalVar.DownloadedAt.Subtract(apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Receives the path template and the current builder path. The log message itself contains
        /// only the exception.
        /// </summary>
        private void OnErrorDeleteProfileDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string id)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// 
        /// Delete this profile.
        /// </summary>
        /// <param name="id">An id.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteProfileApiResponse</returns>
        public async System.Threading.Tasks.Task<IDeleteProfileApiResponse> DeleteProfileOrDefaultAsync(string id, CancellationToken cancellationToken = default)
        {

            // Turns every failure, including cancellation and a null id, into a null result. Error
            // logging and the error event have already happened inside DeleteProfileAsync.
            try
            {
                return await DeleteProfileAsync(id, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 
        /// Delete this profile.
        /// </summary>
        /// <param name="id">An id.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteProfileApiResponse</returns>
        public async System.Threading.Tasks.Task<IDeleteProfileApiResponse> DeleteProfileAsync(string id, CancellationToken cancellationToken = default)
        {

            // Declared outside the try so the catch can report how far the path was built.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // Runs before anything is sent. A null id is logged, raised as an error event and
                // rethrown.
                ValidateDeleteProfile(id);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the scheme, host and port come from BaseAddress. Any base path is
                    // dropped.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The UriBuilder Path setter escapes the braces, so the stored path is
                    // "/api/profiles/%7Bid%7D". The placeholder on the next line is searched for
                    // in that escaped form.
                    uriBuilderLocalVar.Path = "/api/profiles/{id}";
                    // The id is escaped as one path segment, so "a/b" becomes "a%2Fb" and cannot
                    // add another path level. For example, id "abc" gives "/api/profiles/abc".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace(System.Uri.EscapeDataString("{" + "id" + "}"), System.Uri.EscapeDataString(id.ToString()));

                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();


                    // Set only after the id has been substituted, so the request never targets the
                    // literal template.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Fetched after validation and path building. A failure or cancellation here
                    // skips the send and goes to the catch.
                    io.zaldatec.common.Client.OAuthToken tokenOAuthToken = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenOAuthToken);
                    // A DELETE carries no body, so only the Accept header follows and Content-Type
                    // is never set.
                    tokenOAuthToken.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                    string acceptLocalVar;
                    if((acceptLocalVar = ClientUtils.SelectHeaderAccept(new string [] { "application/json" })) != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                    // UTC timestamp taken just before the send, which is the start of the logged
                    // duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // Read fully before the response is disposed at the end of this block.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The template "/api/profiles/{id}" is recorded as the path, not the
                        // concrete id, so logs group all deletes together.
                        io.zaldatec.web_form_20.Api.CustomisationProfilesApi.DeleteProfileApiResponse apiResponseLocalVar = new(LoggerFactory.CreateLogger<DeleteProfileApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/profiles/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterDeleteProfileDefaultImplementation(apiResponseLocalVar, id);

                        // Handlers run before rate limiting starts on a 429 response.
                        Events.ExecuteOnDeleteProfile(apiResponseLocalVar);

                        // A 429 response is returned normally, not thrown. Each token used for
                        // this call starts its rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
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
                // The builder path passed here holds the expanded id if the failure happened after
                // substitution.
                OnErrorDeleteProfileDefaultImplementation(e, "/api/profiles/{id}", uriBuilderLocalVar.Path, id);
                Events.ExecuteOnErrorDeleteProfile(e);
                throw;
            }
        }

        /// <summary>
        /// Both the id and the body are required. The id is checked first, so when both are null
        /// the exception names id.
        /// </summary>
        private void ValidateEditProfile(string id, EditProfileDetails editProfileDetails)
        {
            if (id == null)
                throw new ArgumentNullException(nameof(id));

            if (editProfileDetails == null)
                throw new ArgumentNullException(nameof(editProfileDetails));
        }

        /// <summary>
        /// Logs the duration and status for every edit response, successful or not.
        /// </summary>
        private void AfterEditProfileDefaultImplementation(IEditProfileApiResponse apiResponseLocalVar, string id, EditProfileDetails editProfileDetails)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", apiResponseLocalVar.DownloadedAt.Subtract(apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Receives the id and the body for custom handling. The default only logs the exception.
        /// </summary>
        private void OnErrorEditProfileDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string id, EditProfileDetails editProfileDetails)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// 
        /// Changes this profile.
        /// </summary>
        /// <param name="id">An id.</param>
        /// <param name="editProfileDetails">The request body</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IEditProfileApiResponse</returns>
        public async System.Threading.Tasks.Task<IEditProfileApiResponse> EditProfileOrDefaultAsync(string id, EditProfileDetails editProfileDetails, CancellationToken cancellationToken = default)
        {

            // Every exception, including argument and cancellation errors, becomes null. The inner
            // method has already logged the error and raised the error event.
            try
            {
                return await EditProfileAsync(id, editProfileDetails, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 
        /// Changes this profile.
        /// </summary>
        /// <param name="id">An id.</param>
        /// <param name="editProfileDetails">The request body</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IEditProfileApiResponse</returns>
        public async System.Threading.Tasks.Task<IEditProfileApiResponse> EditProfileAsync(string id, EditProfileDetails editProfileDetails, CancellationToken cancellationToken = default)
        {

            // Declared before the try so the error hook can read its Path.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // Validation happens before the token is requested, so invalid input never touches
                // the token provider.
                ValidateEditProfile(id, editProfileDetails);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the scheme, host and port are copied from BaseAddress.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The braces are stored escaped by the Path setter. The Replace below matches
                    // "%7Bid%7D".
                    uriBuilderLocalVar.Path = "/api/profiles/{id}";
                    // The id is data-escaped, so reserved characters stay inside one segment. For
                    // example, "x y" becomes "x%20y".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace(System.Uri.EscapeDataString("{" + "id" + "}"), System.Uri.EscapeDataString(id.ToString()));

                    // A Stream body is passed through unchanged. Any other object is serialized as
                    // JSON with the shared options.
                    httpRequestMessageLocalVar.Content = ((object)editProfileDetails as System.IO.Stream) == null ? new StringContent(System.Text.Json.JsonSerializer.Serialize(editProfileDetails, _jsonSerializerOptions)) : new StreamContent((object)editProfileDetails as System.IO.Stream);

                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();


                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // A per-call token. It is recorded in the list so that a 429 response can rate
                    // limit it.
                    io.zaldatec.common.Client.OAuthToken tokenOAuthToken = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenOAuthToken);
                    tokenOAuthToken.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                    // Replaces the default text/plain type of StringContent with the selected JSON
                    // type.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string []{"application/json"});
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }
                    string acceptLocalVar;
                    if((acceptLocalVar = ClientUtils.SelectHeaderAccept(new string [] { "application/json" })) != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));
                    }

                    // Sent as PATCH.
                    httpRequestMessageLocalVar.Method = HttpMethod.Patch;

                    // UTC start time for the duration log.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is captured as a string before the HttpResponseMessage is
                        // disposed.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response class reads a Profile only on 201 Created. A 200 response
                        // yields null from Created().
                        io.zaldatec.web_form_20.Api.CustomisationProfilesApi.EditProfileApiResponse apiResponseLocalVar = new(LoggerFactory.CreateLogger<EditProfileApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/profiles/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterEditProfileDefaultImplementation(apiResponseLocalVar, id, editProfileDetails);

                        // Runs before any rate limiting, so handlers can inspect a 429 response
                        // first.
                        Events.ExecuteOnEditProfile(apiResponseLocalVar);

                        // A 429 response is returned, not thrown. Every token used starts its rate
                        // limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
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
                // Logs the error and raises the event, then the exception is rethrown unchanged.
                OnErrorEditProfileDefaultImplementation(e, "/api/profiles/{id}", uriBuilderLocalVar.Path, id, editProfileDetails);
                Events.ExecuteOnErrorEditProfile(e);
                throw;
            }
        }

        /// <summary>
        /// Only null is rejected. An empty id requests "/api/profiles/", which is the list path.
        /// </summary>
        private void ValidateGetProfile(string id)
        {
            if (id == null)
                throw new ArgumentNullException(nameof(id));
        }

        /// <summary>
        /// Logs the duration and status for each fetch.
        /// </summary>
        private void AfterGetProfileDefaultImplementation(IGetProfileApiResponse apiResponseLocalVar, string id)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", apiResponseLocalVar.DownloadedAt.Subtract(apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The default hook ignores everything except the exception.
        /// </summary>
        private void OnErrorGetProfileDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string id)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// 
        /// Details of this profile.
        /// </summary>
        /// <param name="id">An id.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetProfileApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetProfileApiResponse> GetProfileOrDefaultAsync(string id, CancellationToken cancellationToken = default)
        {

            // Cancellation and every other exception become a null result.
            try
            {
                return await GetProfileAsync(id, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 
        /// Details of this profile.
        /// </summary>
        /// <param name="id">An id.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetProfileApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetProfileApiResponse> GetProfileAsync(string id, CancellationToken cancellationToken = default)
        {

            // Declared before the try for use in the catch block.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // A null id fails here, before any token is fetched or any request is sent.
                ValidateGetProfile(id);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // The base path of HttpClient.BaseAddress is not kept. Only its scheme, host
                    // and port are used.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The Path setter escapes the braces. The next line replaces the escaped
                    // placeholder.
                    uriBuilderLocalVar.Path = "/api/profiles/{id}";
                    // Escaping keeps the id as a single segment. For example, "a/b" becomes
                    // "a%2Fb".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace(System.Uri.EscapeDataString("{" + "id" + "}"), System.Uri.EscapeDataString(id.ToString()));

                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();


                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is requested only after the URI is built.
                    io.zaldatec.common.Client.OAuthToken tokenOAuthToken = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenOAuthToken);
                    tokenOAuthToken.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                    string acceptLocalVar;
                    // A GET has no body, so only Accept is set.
                    if((acceptLocalVar = ClientUtils.SelectHeaderAccept(new string [] { "application/json" })) != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // UTC start of the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read into a string so the response object survives the
                        // disposal of the HTTP response.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The path template is recorded, not the concrete id.
                        io.zaldatec.web_form_20.Api.CustomisationProfilesApi.GetProfileApiResponse apiResponseLocalVar = new(LoggerFactory.CreateLogger<GetProfileApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/profiles/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetProfileDefaultImplementation(apiResponseLocalVar, id);

                        // Handlers run before the rate limit starts.
                        Events.ExecuteOnGetProfile(apiResponseLocalVar);

                        // A 429 response is returned normally, and the tokens used begin their
                        // rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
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
                // Logs the error, raises the event and then rethrows.
                OnErrorGetProfileDefaultImplementation(e, "/api/profiles/{id}", uriBuilderLocalVar.Path, id);
                Events.ExecuteOnErrorGetProfile(e);
                throw;
            }
        }

        /// <summary>
        /// An unset order is allowed. An order that is set with a null value is rejected. Page and
        /// perPage are value types and are not checked, so zero and negative values are sent
        /// unchanged.
        /// </summary>
        private void ValidateGetProfiles(io.zaldatec.common.Client.Option<string> order)
        {
            if (order.IsSet && order.Value == null)
                throw new ArgumentNullException(nameof(order));
        }

        /// <summary>
        /// Logs the duration and status. The paging arguments are available to the hook but are not
        /// logged.
        /// </summary>
        private void AfterGetProfilesDefaultImplementation(IGetProfilesApiResponse apiResponseLocalVar, io.zaldatec.common.Client.Option<string> order, io.zaldatec.common.Client.Option<int> page, io.zaldatec.common.Client.Option<int> perPage)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", apiResponseLocalVar.DownloadedAt.Subtract(apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Receives the paging options. The default only logs the exception.
        /// </summary>
        private void OnErrorGetProfilesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, io.zaldatec.common.Client.Option<string> order, io.zaldatec.common.Client.Option<int> page, io.zaldatec.common.Client.Option<int> perPage)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// 
        /// Summary of a page of all customisation profiles of your zaldaTec client.
        /// </summary>
        /// <param name="order">The sort order of the items in the page. (optional)</param>
        /// <param name="page">The number of the page to load. (optional)</param>
        /// <param name="perPage">The number of items per page to load. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetProfilesApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetProfilesApiResponse> GetProfilesOrDefaultAsync(io.zaldatec.common.Client.Option<string> order = default, io.zaldatec.common.Client.Option<int> page = default, io.zaldatec.common.Client.Option<int> perPage = default, CancellationToken cancellationToken = default)
        {

            // Every failure becomes null. Logging and the error event have already happened inside
            // GetProfilesAsync.
            try
            {
                return await GetProfilesAsync(order, page, perPage, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 
        /// Summary of a page of all customisation profiles of your zaldaTec client.
        /// </summary>
        /// <param name="order">The sort order of the items in the page. (optional)</param>
        /// <param name="page">The number of the page to load. (optional)</param>
        /// <param name="perPage">The number of items per page to load. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetProfilesApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetProfilesApiResponse> GetProfilesAsync(io.zaldatec.common.Client.Option<string> order = default, io.zaldatec.common.Client.Option<int> page = default, io.zaldatec.common.Client.Option<int> perPage = default, CancellationToken cancellationToken = default)
        {

            // Declared before the try for the error hook.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // Only order can fail validation.
                ValidateGetProfiles(order);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the scheme, host and port are copied from BaseAddress.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/profiles";
                    // ParseQueryString on an empty string gives a collection whose ToString
                    // URL-encodes its names and values. That is why values are added to it instead
                    // of being concatenated by hand.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    // Options that are not set are left out of the query, so the server applies
                    // its own defaults.
                    if (order.IsSet)
                        parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value, "o");
                    if (page.IsSet)
                        parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value, "o");
                    if (perPage.IsSet)
                        parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value, "o");

                    // Keys appear in the order they were added. For example, page 2 and perPage 50
                    // give "page=2&perPage=50". With nothing set, the query is empty.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // Tokens used for this request are kept so a 429 response can rate limit them.
                    List<io.zaldatec.common.Client.TokenBase> tokenBaseLocalVars = new List<io.zaldatec.common.Client.TokenBase>();


                    // The URI includes the query built above.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The per-call token is requested after the URI is complete.
                    io.zaldatec.common.Client.OAuthToken tokenOAuthToken = await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenOAuthToken);
                    tokenOAuthToken.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                    string acceptLocalVar;
                    if((acceptLocalVar = ClientUtils.SelectHeaderAccept(new string [] { "application/json" })) != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // UTC start of the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read fully before disposal, so a later call to Ok() can
                        // still deserialize it.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The path template is stored without the query string.
                        io.zaldatec.web_form_20.Api.CustomisationProfilesApi.GetProfilesApiResponse apiResponseLocalVar = new(LoggerFactory.CreateLogger<GetProfilesApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/profiles", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetProfilesDefaultImplementation(apiResponseLocalVar, order, page, perPage);

                        // The event fires before the rate limit starts.
                        Events.ExecuteOnGetProfiles(apiResponseLocalVar);

                        // A 429 response is returned, not thrown. Each token used starts its rate
                        // limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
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
                // The builder path given to the hook does not include the query.
                OnErrorGetProfilesDefaultImplementation(e, "/api/profiles", uriBuilderLocalVar.Path, order, page, perPage);
                Events.ExecuteOnErrorGetProfiles(e);
                throw;
            }
        }

        /// <summary>
        /// A Api Response
        /// </summary>
        public class CreateProfileApiResponse : io.zaldatec.common.Client.ApiResponse, ICreateProfileApiResponse, io.zaldatec.common.Client.IApiResponse, io.zaldatec.common.Client.ICreated<Profile>, io.zaldatec.common.Client.IBadRequest<ValidationError>, io.zaldatec.common.Client.IUnauthorized<Error>, io.zaldatec.common.Client.IForbidden<Error>, io.zaldatec.common.Client.IUnprocessableContent<Error>, io.zaldatec.common.Client.IInternalServerError<Error>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CreateProfileApiResponse> Logger { get; }

            /// <summary>
            /// The Constructor.
            /// </summary>
            public CreateProfileApiResponse(Microsoft.Extensions.Logging.ILogger<CreateProfileApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Used only to log deserialization failures from the Try... methods.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if this response was created.
            /// </summary>
            public bool IsCreated => HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Returns the data if this response was created.
            /// </summary>
            public Profile Created()
            {
                // Returns null instead of throwing when the status is not 201 Created.
                if (!IsCreated)
                    return null;

                // Throws if RawContent is not valid JSON for Profile. A body of "null" gives null.
                return System.Text.Json.JsonSerializer.Deserialize<Profile>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response was created, and whether or not the value was set.
            /// </summary>
            public bool TryCreated([NotNullWhen(true)]out Profile? result)
            {
                // Starts at null, so a mismatched status, a thrown exception or a JSON "null" body
                // all return false.
                result = null;
                try
                {
                    result = Created();
                }
                catch (Exception e)
                {
                    // A deserialization failure is logged and swallowed. The caller sees only
                    // false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Created);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if this response had HttpStatusCode 400 (Bad request).
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 400 (Bad request).
            /// </summary>
            public ValidationError BadRequest()
            {
                // Returns null unless the status is 400.
                if (!IsBadRequest)
                    return null;

                // A 400 body is read as ValidationError. Other error statuses are read as Error.
                return System.Text.Json.JsonSerializer.Deserialize<ValidationError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 400 (Bad request), and whether or not the value was set.
            /// </summary>
            public bool TryBadRequest([NotNullWhen(true)]out ValidationError? result)
            {
                // Returns false for a wrong status, bad JSON or a null body.
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    // Logs with status 400 and does not rethrow.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if this response had HttpStatusCode 401 (Unauthorized).
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 401 (Unauthorized).
            /// </summary>
            public Error Unauthorized()
            {
                // Returns null unless the status is 401.
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 401 (Unauthorized), and whether or not the value was set.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)]out Error? result)
            {
                // The same false-on-any-failure rule applies to 401.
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
            /// Returns true if this response had HttpStatusCode 403 (Forbidden).
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 403 (Forbidden).
            /// </summary>
            public Error Forbidden()
            {
                // Returns null unless the status is 403.
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 403 (Forbidden), and whether or not the value was set.
            /// </summary>
            public bool TryForbidden([NotNullWhen(true)]out Error? result)
            {
                // Returns false on a wrong status or when deserialization fails.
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
            /// Returns true if this response had HttpStatusCode 422 (Unprocessable content).
            /// </summary>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 422 (Unprocessable content).
            /// </summary>
            public Error UnprocessableContent()
            {
                // Checks for status 422, which .NET names UnprocessableEntity.
                if (!IsUnprocessableContent)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 422 (Unprocessable content), and whether or not the value was set.
            /// </summary>
            public bool TryUnprocessableContent([NotNullWhen(true)]out Error? result)
            {
                // Returns false unless a 422 body deserializes to a non-null Error.
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception e)
                {
                    // Logged as UnprocessableEntity, which is the .NET name for 422.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if this response had HttpStatusCode 500 (Internal server error).
            /// </summary>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 500 (Internal server error).
            /// </summary>
            public Error InternalServerError()
            {
                // Returns null unless the status is 500.
                if (!IsInternalServerError)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 500 (Internal server error), and whether or not the value was set.
            /// </summary>
            public bool TryInternalServerError([NotNullWhen(true)]out Error? result)
            {
                // A 500 response with a non-JSON body returns false after logging.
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
            /// Used only by the Try... methods. The Created(), BadRequest() and other accessors
            /// throw without logging.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Api Response
        /// </summary>
        public class DeleteProfileApiResponse : io.zaldatec.common.Client.ApiResponse, IDeleteProfileApiResponse, io.zaldatec.common.Client.IApiResponse, io.zaldatec.common.Client.IUnauthorized<Error>, io.zaldatec.common.Client.IForbidden<Error>, io.zaldatec.common.Client.INotFound<Error>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<DeleteProfileApiResponse> Logger { get; }

            /// <summary>
            /// The Constructor.
            /// </summary>
            public DeleteProfileApiResponse(Microsoft.Extensions.Logging.ILogger<DeleteProfileApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Used only when a Try... method fails to deserialize.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if this response had HttpStatusCode 200 (OK).
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns true if this response had HttpStatusCode 401 (Unauthorized).
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 401 (Unauthorized).
            /// </summary>
            public Error Unauthorized()
            {
                // Returns null unless the status is 401.
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 401 (Unauthorized), and whether or not the value was set.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)]out Error? result)
            {
                // Returns false for a wrong status, bad JSON or a null body.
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
            /// Returns true if this response had HttpStatusCode 403 (Forbidden).
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 403 (Forbidden).
            /// </summary>
            public Error Forbidden()
            {
                // Returns null unless the status is 403.
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 403 (Forbidden), and whether or not the value was set.
            /// </summary>
            public bool TryForbidden([NotNullWhen(true)]out Error? result)
            {
                // Failures are logged and return false.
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
            /// Returns true if this response had HttpStatusCode 404 (Not found).
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 404 (Not found).
            /// </summary>
            public Error NotFound()
            {
                // Returns null unless the status is 404.
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 404 (Not found), and whether or not the value was set.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)]out Error? result)
            {
                // Returns false unless a 404 body deserializes to a non-null Error.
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
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Api Response
        /// </summary>
        public class EditProfileApiResponse : io.zaldatec.common.Client.ApiResponse, IEditProfileApiResponse, io.zaldatec.common.Client.IApiResponse, io.zaldatec.common.Client.ICreated<Profile>, io.zaldatec.common.Client.IBadRequest<ValidationError>, io.zaldatec.common.Client.IUnauthorized<Error>, io.zaldatec.common.Client.IForbidden<Error>, io.zaldatec.common.Client.INotFound<Error>, io.zaldatec.common.Client.IUnprocessableContent<Error>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<EditProfileApiResponse> Logger { get; }

            /// <summary>
            /// The Constructor.
            /// </summary>
            public EditProfileApiResponse(Microsoft.Extensions.Logging.ILogger<EditProfileApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Used only by the Try... methods to log deserialization failures.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if this response was created.
            /// </summary>
            public bool IsCreated => HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Returns the data if this response was created.
            /// </summary>
            public Profile Created()
            {
                // An edit is read as successful only on 201. Any other status, including 200,
                // gives null.
                if (!IsCreated)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Profile>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response was created, and whether or not the value was set.
            /// </summary>
            public bool TryCreated([NotNullWhen(true)]out Profile? result)
            {
                // Returns false for any status other than 201, for bad JSON, or for a null body.
                result = null;
                try
                {
                    result = Created();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Created);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if this response had HttpStatusCode 400 (Bad request).
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 400 (Bad request).
            /// </summary>
            public ValidationError BadRequest()
            {
                // Returns null unless the status is 400. The body type is ValidationError, not
                // Error.
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ValidationError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 400 (Bad request), and whether or not the value was set.
            /// </summary>
            public bool TryBadRequest([NotNullWhen(true)]out ValidationError? result)
            {
                // Deserialization errors are logged with status 400 and swallowed.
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
            /// Returns true if this response had HttpStatusCode 401 (Unauthorized).
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 401 (Unauthorized).
            /// </summary>
            public Error Unauthorized()
            {
                // Returns null unless the status is 401.
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 401 (Unauthorized), and whether or not the value was set.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)]out Error? result)
            {
                // Returns false on any failure.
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
            /// Returns true if this response had HttpStatusCode 403 (Forbidden).
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 403 (Forbidden).
            /// </summary>
            public Error Forbidden()
            {
                // Returns null unless the status is 403.
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 403 (Forbidden), and whether or not the value was set.
            /// </summary>
            public bool TryForbidden([NotNullWhen(true)]out Error? result)
            {
                // Returns false on any failure.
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
            /// Returns true if this response had HttpStatusCode 404 (Not found).
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 404 (Not found).
            /// </summary>
            public Error NotFound()
            {
                // Returns null unless the status is 404.
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 404 (Not found), and whether or not the value was set.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)]out Error? result)
            {
                // Returns false on any failure.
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
            /// Returns true if this response had HttpStatusCode 422 (Unprocessable content).
            /// </summary>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 422 (Unprocessable content).
            /// </summary>
            public Error UnprocessableContent()
            {
                // Checks for status 422, which .NET names UnprocessableEntity.
                if (!IsUnprocessableContent)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 422 (Unprocessable content), and whether or not the value was set.
            /// </summary>
            public bool TryUnprocessableContent([NotNullWhen(true)]out Error? result)
            {
                // Returns false unless a 422 body deserializes to a non-null Error.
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
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Api Response
        /// </summary>
        public class GetProfileApiResponse : io.zaldatec.common.Client.ApiResponse, IGetProfileApiResponse, io.zaldatec.common.Client.IApiResponse, io.zaldatec.common.Client.IOk<Profile>, io.zaldatec.common.Client.IUnauthorized<Error>, io.zaldatec.common.Client.IForbidden<Error>, io.zaldatec.common.Client.INotFound<Error>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetProfileApiResponse> Logger { get; }

            /// <summary>
            /// The Constructor.
            /// </summary>
            public GetProfileApiResponse(Microsoft.Extensions.Logging.ILogger<GetProfileApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Used only to log deserialization failures.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if this response had HttpStatusCode 200 (OK).
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 200 (OK).
            /// </summary>
            public Profile Ok()
            {
                // Returns null unless the status is 200.
                if (!IsOk)
                    return null;

                // Throws if the body is not valid JSON for Profile. A body of "null" gives null.
                return System.Text.Json.JsonSerializer.Deserialize<Profile>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 200 (OK), and whether or not the value was set.
            /// </summary>
            public bool TryOk([NotNullWhen(true)]out Profile? result)
            {
                // Returns false for a wrong status, bad JSON or a null body.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if this response had HttpStatusCode 401 (Unauthorized).
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 401 (Unauthorized).
            /// </summary>
            public Error Unauthorized()
            {
                // Returns null unless the status is 401.
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 401 (Unauthorized), and whether or not the value was set.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)]out Error? result)
            {
                // Failures are logged and return false.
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
            /// Returns true if this response had HttpStatusCode 403 (Forbidden).
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 403 (Forbidden).
            /// </summary>
            public Error Forbidden()
            {
                // Returns null unless the status is 403.
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 403 (Forbidden), and whether or not the value was set.
            /// </summary>
            public bool TryForbidden([NotNullWhen(true)]out Error? result)
            {
                // Failures are logged and return false.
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
            /// Returns true if this response had HttpStatusCode 404 (Not found).
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 404 (Not found).
            /// </summary>
            public Error NotFound()
            {
                // Returns null unless the status is 404.
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 404 (Not found), and whether or not the value was set.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)]out Error? result)
            {
                // Failures are logged and return false.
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
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Api Response
        /// </summary>
        public class GetProfilesApiResponse : io.zaldatec.common.Client.ApiResponse, IGetProfilesApiResponse, io.zaldatec.common.Client.IApiResponse, io.zaldatec.common.Client.IOk<ProfilesPage>, io.zaldatec.common.Client.IBadRequest<ValidationError>, io.zaldatec.common.Client.IUnauthorized<Error>, io.zaldatec.common.Client.IForbidden<Error>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetProfilesApiResponse> Logger { get; }

            /// <summary>
            /// The Constructor.
            /// </summary>
            public GetProfilesApiResponse(Microsoft.Extensions.Logging.ILogger<GetProfilesApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Used only to log deserialization failures.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if this response had HttpStatusCode 200 (OK).
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 200 (OK).
            /// </summary>
            public ProfilesPage Ok()
            {
                // Returns null unless the status is 200.
                if (!IsOk)
                    return null;

                // The 200 body is a ProfilesPage, not a list of Profile.
                return System.Text.Json.JsonSerializer.Deserialize<ProfilesPage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 200 (OK), and whether or not the value was set.
            /// </summary>
            public bool TryOk([NotNullWhen(true)]out ProfilesPage? result)
            {
                // Returns false for a wrong status, bad JSON or a null body.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if this response had HttpStatusCode 400 (Bad request).
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 400 (Bad request).
            /// </summary>
            public ValidationError BadRequest()
            {
                // Returns null unless the status is 400, for example when a paging value is
                // rejected by the server.
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<ValidationError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 400 (Bad request), and whether or not the value was set.
            /// </summary>
            public bool TryBadRequest([NotNullWhen(true)]out ValidationError? result)
            {
                // Failures are logged with status 400 and return false.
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
            /// Returns true if this response had HttpStatusCode 401 (Unauthorized).
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 401 (Unauthorized).
            /// </summary>
            public Error Unauthorized()
            {
                // Returns null unless the status is 401.
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 401 (Unauthorized), and whether or not the value was set.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)]out Error? result)
            {
                // Failures are logged and return false.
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
            /// Returns true if this response had HttpStatusCode 403 (Forbidden).
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data if this response had HttpStatusCode 403 (Forbidden).
            /// </summary>
            public Error Forbidden()
            {
                // Returns null unless the status is 403.
                if (!IsForbidden)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if this response had HttpStatusCode 403 (Forbidden), and whether or not the value was set.
            /// </summary>
            public bool TryForbidden([NotNullWhen(true)]out Error? result)
            {
                // Failures are logged and return false.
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
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
