#nullable enable

using System;
using System.Collections.Generic;

using System.Diagnostics.CodeAnalysis;


using System.Text.Json;

using System.Threading;

using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;

using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

using io.zaldatec.common.Api;
using io.zaldatec.common.Client;

using io.zaldatec.access.Client;
using io.zaldatec.access.Model;

#pragma warning disable CA1068 // CancellationToken parameters must come last

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class AccountsApi : IAccountsApi
    {
        /// <summary>
        /// These options come from the provider at construction and are passed to every response
        /// object, so request and response JSON use the same settings.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<AccountsApi> Logger { get; }

        /// <summary>
        /// The HttpClient
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// The class containing the events
        /// </summary>
        public AccountsApiEvents Events { get; }

        /// <summary>
        /// A token provider of type <see cref="TokenProvider{OAuthToken}"/>
        /// </summary>
        public TokenProvider<OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountsApi"/> class.
        /// </summary>
        public AccountsApi(ILogger<AccountsApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, AccountsApiEvents accountsApiEvents,
            TokenProvider<OAuthToken> oauthTokenProvider)
        {
            // The options are captured once. Later changes to the provider's options object are
            // only seen if it is the same instance.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // The logger passed to the constructor is not stored. The exposed Logger is created
            // from the factory instead.
            Logger = LoggerFactory.CreateLogger<AccountsApi>();
            HttpClient = httpClient;
            Events = accountsApiEvents;
            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// Validates the method parameters that are passed to the DeleteAccount operation.
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateDeleteAccount(
            Option<string> pSUIPAddress,
            Option<string> pSUDeviceOS,
            Option<string> pSUUserAgent,
            Option<string> xHTTPMethodOverride,
            Option<string> xRequestId)
        {
            // Option separates "not passed" from "passed as null". Only an explicit null is
            // rejected, because an unset option simply leaves the header out.
            if (pSUIPAddress.IsSet && pSUIPAddress.Value is null)
                throw new ArgumentNullException(nameof(pSUIPAddress));

            if (pSUDeviceOS.IsSet && pSUDeviceOS.Value is null)
                throw new ArgumentNullException(nameof(pSUDeviceOS));

            if (pSUUserAgent.IsSet && pSUUserAgent.Value is null)
                throw new ArgumentNullException(nameof(pSUUserAgent));

            // An explicit null override is rejected here rather than being sent as an empty
            // header.
            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value is null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            // An explicit null request id is rejected. An unset one just leaves out the
            // X-Request-Id header.
            if (xRequestId.IsSet && xRequestId.Value is null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// The duration comes from the response's DownloadedAt minus RequestedAt, in seconds. For a
        /// request made at 10:00:00.000 and downloaded at 10:00:00.250 it logs 0.25.
        /// </summary>
        private void AfterDeleteAccountDefaultImplementation(IDeleteAccountApiResponse apiResponseLocalVar, long id, Option<string> pSUIPAddress, Option<string> pSUDeviceOS, Option<string> pSUUserAgent, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
        {
            // The first value is left-aligned in a field nine characters wide, so durations line
            // up in columns.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The path and parameters are accepted but not used. Only the exception is logged.
        /// </summary>
        private void OnErrorDeleteAccountDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, Option<string> pSUIPAddress, Option<string> pSUDeviceOS, Option<string> pSUUserAgent, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Deletes an account incl. all its data with the provided id.
        /// </summary>
        /// <remarks>
        /// Deletes an account incl. all its data with the provided id.
        /// </remarks>
        /// <param name="id"></param>
        /// <param name="pSUIPAddress">Optional. Only for <b>PSU requests</b>. In this case, this header should contain (only) the PSU&#39;s <b>real IP</b>, to be able to check IP-based rate limits. (optional)</param>
        /// <param name="pSUDeviceOS">Optional. Only for <b>PSU requests</b>. Normally, the access token wouldn&#39;t expire during the PSU is using any channel. However, the PSU could be adding new bank connections after some time, and during this process the access token might expire, as the access token is short-lived. In this case, when it&#39;s time to call zaldaTec (to handle the PSU&#39; input), the new (refreshed) access token includes a list of challenges that the PSU has to answer to. For that, the PSU has to authorize again with a new MFA process in his/her online banking. There are two types of MFA processes: &lt;b&gt; 1. One-step process: &lt;/b&gt;The PSU is immediately able to authorize the new request in his/her online banking. &lt;/br&gt; &lt;b&gt; 2. Redirect process: &lt;/b&gt;The PSU is redirected (to his/her online banking) and should be redirected back after authorization.  In this case, the API client needs to specify a redirect URL when creating the respective PSU facing process(es) (such as the process to update or import accounts). &lt;/br&gt;  The API client can pass an HTTP user agent string containing the device&#39;s OS in this parameter. This is used to determine to which OS the PSU device needs to be redirected back to when such a one-step process is executed and the PSU is redirected to his/her online banking. In this case, the generated URL contains the specified OS in path. The PSU&#39;s browser detects the OS contained in the URL, and will redirect the PSU back to the corresponding native mobile app instead of the bank website.  &lt;b&gt;Note:&lt;/b&gt; This header <b>must not</b> be set, if the PSU&#39;s browser is supposed to redirected back to a website. (optional)</param>
        /// <param name="pSUUserAgent">Optional. Only for <b>PSU requests</b>. Normally, the access token wouldn&#39;t expire during the PSU is using any channel. However, the PSU could be adding new bank connections after some time, and during this process the access token might expire, as the access token is short-lived. In this case, when it&#39;s time to call zaldaTec (to handle the PSU&#39; input), the new (refreshed) access token includes a list of challenges that the PSU has to answer to. For that, the PSU has to authorize again with a new MFA process in his/her online banking. There are two types of MFA processes: &lt;b&gt; 1. One-step process: &lt;/b&gt;The PSU is immediately able to authorize the new request in his/her online banking. &lt;/br&gt; &lt;b&gt; 2. Redirect process: &lt;/b&gt;The PSU is redirected (to his/her online banking) and should be redirected back after authorization.  In this case, the API client needs to specify a redirect URL when creating the respective PSU facing process(es) (such as the process to update or import accounts). &lt;/br&gt;  The API client can pass an HTTP user agent string containing the device&#39;s OS in this parameter. This is used to determine to which OS the PSU device needs to be redirected back to when such a one-step process is executed and the PSU is redirected to his/her online banking. In this case, the generated URL contains the specified OS in path. The PSU&#39;s browser detects the OS contained in the URL, and will redirect the PSU back to the corresponding native mobile app instead of the bank website.  &lt;b&gt;Note:&lt;/b&gt; This header <b>must not</b> be set, if the PSU&#39;s browser is supposed to redirected back to a website. (optional)</param>
        /// <param name="xHTTPMethodOverride">For (broken) environments which are limited to only POST and GET for their HTTP requests and do not permit making requests which use other HTTP methods (optional)</param>
        /// <param name="xRequestId">Can contain a user-defined id for this request (max length: 50) (optional)</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of <see cref="IDeleteAccountApiResponse"/>, or null if the request fails</returns>
        public async System.Threading.Tasks.Task<IDeleteAccountApiResponse?> DeleteAccountOrDefaultAsync(long id, Option<string> pSUIPAddress = default, Option<string> pSUDeviceOS = default, Option<string> pSUUserAgent = default, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // This variant turns any exception into null, including validation errors, network
            // failures and cancellation. A null result therefore cannot tell "cancelled" apart
            // from "bad argument".
            try
            {
                return await DeleteAccountAsync(id, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Errors have already been logged and the error event raised inside
                // DeleteAccountAsync before this returns null.
                return default;
            }
        }

        public async System.Threading.Tasks.Task<IDeleteAccountApiResponse> DeleteAccountAsync(long id, Option<string> pSUIPAddress = default, Option<string> pSUDeviceOS = default, Option<string> pSUUserAgent = default, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try block, so an ArgumentNullException is logged and
                // raised through the error event just like a transport failure.
                ValidateDeleteAccount(pSUIPAddress, pSUDeviceOS, pSUUserAgent, xHTTPMethodOverride, xRequestId);

                // The request is disposed when the block ends, which also disposes its content.
                // The response object built below keeps a reference to it, so request details may
                // no longer be usable after this method returns.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // BaseAddress must be configured on the injected client. Without it the
                    // null-forgiving access throws NullReferenceException, which is logged and
                    // rethrown as a send error.
                    uriBuilderLocalVar.Host = this.HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = this.HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = this.HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/accounts/{id}";
                    // The UriBuilder.Path setter escapes the braces of the template, so the
                    // placeholder is stored as "%7Bid%7D" and must be matched in that escaped
                    // form; matching "{id}" would leave the literal template in the URL. For id 42
                    // the path becomes "/api/v2/accounts/42". A negative id such as -7 yields
                    // "/api/v2/accounts/-7", because the '-' needs no escaping.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", System.Uri.EscapeDataString(id.ToString()));

                    // Headers are added only for options that were explicitly set. Headers.Add
                    // validates the value, so a malformed value throws here and ends up in the
                    // catch block.
                    if (pSUIPAddress.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("PSU-IP-Address", ClientUtils.ParameterToString(pSUIPAddress.Value)); // header parameter
                    if (pSUDeviceOS.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("PSU-Device-OS", ClientUtils.ParameterToString(pSUDeviceOS.Value)); // header parameter
                    if (pSUUserAgent.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("PSU-User-Agent", ClientUtils.ParameterToString(pSUUserAgent.Value)); // header parameter
                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value)); // header parameter
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter

                    // This list collects every token placed on the request, so that a 429 answer
                    // can flag each one of them. A token added to the request without going into
                    // this list would escape the rate-limit marking.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is fixed here, before the tokens are applied. A token that writes
                    // into the query string would not be picked up by this assignment.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Both token fetches go through the same provider with an empty name. Each one
                    // is recorded in the list and written into the request headers, and both are
                    // flagged together on 429.
                    var oauthTokenLocalVar = await this.OauthTokenProvider.GetAsync(
                        "",
                        cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oauthTokenLocalVar);
                    oauthTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // This second fetch also comes from OauthTokenProvider with the same empty
                    // name. It is added to the list, so a 429 answer flags it as well.
                    var basicTokenLocalVar = await this.OauthTokenProvider.GetAsync(
                        "",
                        cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(basicTokenLocalVar);
                    basicTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // to determine the Accept header
                    string[] _accepts = new string[] {
                        "application/json"
                    };

                    // SelectHeaderAccept may return null. In that case no Accept header is sent
                    // and the service picks the format.
                    var _accept = ClientUtils.SelectHeaderAccept(_accepts);
                    if (_accept is not null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(_accept));

                    // The method is set last. It has no bearing on the headers above, so it could
                    // be placed anywhere before the send.
                    httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                    // This timestamp is taken just before the send, so the logged duration covers
                    // network time plus reading the body. It does not include the token fetches
                    // above.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read in full while the response is still open. The response
                        // object keeps only this string, because the HttpResponseMessage is
                        // disposed when the using block ends.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The response object is given the path template rather than the resolved
                        // URL, so log lines group all ids under one path.
                        DeleteAccountApiResponse apiResponseLocalVar = new DeleteAccountApiResponse(
                            this.LoggerFactory.CreateLogger<DeleteAccountApiResponse>(),
                            httpRequestMessageLocalVar,
                            httpResponseMessageLocalVar,
                            responseContentLocalVar,
                            "/api/v2/accounts/{id}",
                            requestedAtLocalVar,
                            _jsonSerializerOptions);

                        // Logging happens before the events fire and before the rate-limit check.
                        // An exception thrown here would skip both of them and go to the catch
                        // block.
                        AfterDeleteAccountDefaultImplementation(apiResponseLocalVar, id, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xHTTPMethodOverride, xRequestId);

                        // Event handlers run synchronously on this call. An exception thrown by a
                        // handler falls into the catch block below, which logs it, raises the
                        // error event and rethrows it.
                        Events.ExecuteOnDeleteAccount(apiResponseLocalVar);

                        // A 429 answer is still returned as a normal response rather than thrown.
                        // Before that, every token attached to this request is flagged so that
                        // later calls can hold back. The check runs after the events fire, so
                        // event handlers see the response before the tokens change state.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }

            }
            catch (Exception exceptionLocalVar)
            {
                // The builder is declared outside the try, so its Path can still be reported when
                // the failure happens before or during URL construction. In that case Path may
                // still be the default "/".
                OnErrorDeleteAccountDefaultImplementation(exceptionLocalVar, "/api/v2/accounts/{id}", uriBuilderLocalVar.Path, id, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorDeleteAccount(exceptionLocalVar);
                // The exception is rethrown unchanged after logging and the error event, so
                // callers of the plain method see the original failure. Only the OrDefault variant
                // swallows it.
                throw;
            }
        }

        /// <summary>
        /// Validates the method parameters that are passed to the DeleteAllAccounts operation.
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateDeleteAllAccounts(
            Option<string> pSUIPAddress,
            Option<string> pSUDeviceOS,
            Option<string> pSUUserAgent,
            Option<string> xHTTPMethodOverride,
            Option<string> xRequestId)
        {
            if (pSUIPAddress.IsSet && pSUIPAddress.Value is null)
                throw new ArgumentNullException(nameof(pSUIPAddress));

            if (pSUDeviceOS.IsSet && pSUDeviceOS.Value is null)
                throw new ArgumentNullException(nameof(pSUDeviceOS));

            if (pSUUserAgent.IsSet && pSUUserAgent.Value is null)
                throw new ArgumentNullException(nameof(pSUUserAgent));

            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value is null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value is null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Duration, status and path are logged at Information level for every completed call,
        /// whatever the status.
        /// </summary>
        private void AfterDeleteAllAccountsDefaultImplementation(IDeleteAllAccountsApiResponse apiResponseLocalVar, Option<string> pSUIPAddress, Option<string> pSUDeviceOS, Option<string> pSUUserAgent, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorDeleteAllAccountsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string> pSUIPAddress, Option<string> pSUDeviceOS, Option<string> pSUUserAgent, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Deletes all client Accounts and their data, incl. all due transactions, balances etc.
        /// </summary>
        /// <remarks>
        /// Deletes all client Accounts and their data, incl. all due transactions, balances etc.
        /// </remarks>
        /// <param name="pSUIPAddress">Optional. Only for <b>PSU requests</b>. In this case, this header should contain (only) the PSU&#39;s <b>real IP</b>, to be able to check IP-based rate limits. (optional)</param>
        /// <param name="pSUDeviceOS">Optional. Only for <b>PSU requests</b>. Normally, the access token wouldn&#39;t expire during the PSU is using any channel. However, the PSU could be adding new bank connections after some time, and during this process the access token might expire, as the access token is short-lived. In this case, when it&#39;s time to call zaldaTec (to handle the PSU&#39; input), the new (refreshed) access token includes a list of challenges that the PSU has to answer to. For that, the PSU has to authorize again with a new MFA process in his/her online banking. There are two types of MFA processes: &lt;b&gt; 1. One-step process: &lt;/b&gt;The PSU is immediately able to authorize the new request in his/her online banking. &lt;/br&gt; &lt;b&gt; 2. Redirect process: &lt;/b&gt;The PSU is redirected (to his/her online banking) and should be redirected back after authorization.  In this case, the API client needs to specify a redirect URL when creating the respective PSU facing process(es) (such as the process to update or import accounts). &lt;/br&gt;  The API client can pass an HTTP user agent string containing the device&#39;s OS in this parameter. This is used to determine to which OS the PSU device needs to be redirected back to when such a one-step process is executed and the PSU is redirected to his/her online banking. In this case, the generated URL contains the specified OS in path. The PSU&#39;s browser detects the OS contained in the URL, and will redirect the PSU back to the corresponding native mobile app instead of the bank website.  &lt;b&gt;Note:&lt;/b&gt; This header <b>must not</b> be set, if the PSU&#39;s browser is supposed to redirected back to a website. (optional)</param>
        /// <param name="pSUUserAgent">Optional. Only for <b>PSU requests</b>. Normally, the access token wouldn&#39;t expire during the PSU is using any channel. However, the PSU could be adding new bank connections after some time, and during this process the access token might expire, as the access token is short-lived. In this case, when it&#39;s time to call zaldaTec (to handle the PSU&#39; input), the new (refreshed) access token includes a list of challenges that the PSU has to answer to. For that, the PSU has to authorize again with a new MFA process in his/her online banking. There are two types of MFA processes: &lt;b&gt; 1. One-step process: &lt;/b&gt;The PSU is immediately able to authorize the new request in his/her online banking. &lt;/br&gt; &lt;b&gt; 2. Redirect process: &lt;/b&gt;The PSU is redirected (to his/her online banking) and should be redirected back after authorization.  In this case, the API client needs to specify a redirect URL when creating the respective PSU facing process(es) (such as the process to update or import accounts). &lt;/br&gt;  The API client can pass an HTTP user agent string containing the device&#39;s OS in this parameter. This is used to determine to which OS the PSU device needs to be redirected back to when such a one-step process is executed and the PSU is redirected to his/her online banking. In this case, the generated URL contains the specified OS in path. The PSU&#39;s browser detects the OS contained in the URL, and will redirect the PSU back to the corresponding native mobile app instead of the bank website.  &lt;b&gt;Note:&lt;/b&gt; This header <b>must not</b> be set, if the PSU&#39;s browser is supposed to redirected back to a website. (optional)</param>
        /// <param name="xHTTPMethodOverride">For (broken) environments which are limited to only POST and GET for their HTTP requests and do not permit making requests which use other HTTP methods (optional)</param>
        /// <param name="xRequestId">Can contain a user-defined id for this request (max length: 50) (optional)</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of <see cref="IDeleteAllAccountsApiResponse"/>, or null if the request fails</returns>
        public async System.Threading.Tasks.Task<IDeleteAllAccountsApiResponse?> DeleteAllAccountsOrDefaultAsync(Option<string> pSUIPAddress = default, Option<string> pSUDeviceOS = default, Option<string> pSUUserAgent = default, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Every exception from DeleteAllAccountsAsync becomes null here, cancellation
            // included. The inner method has already logged it and raised the error event.
            try
            {
                return await DeleteAllAccountsAsync(pSUIPAddress, pSUDeviceOS, pSUUserAgent, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        public async System.Threading.Tasks.Task<IDeleteAllAccountsApiResponse> DeleteAllAccountsAsync(Option<string> pSUIPAddress = default, Option<string> pSUDeviceOS = default, Option<string> pSUUserAgent = default, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // An argument error thrown here is also routed through the logging and error event
                // in the catch block.
                ValidateDeleteAllAccounts(pSUIPAddress, pSUDeviceOS, pSUUserAgent, xHTTPMethodOverride, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Host, port and scheme come from BaseAddress, and any base path on it is
                    // dropped, because Path is overwritten below with an absolute path.
                    uriBuilderLocalVar.Host = this.HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = this.HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = this.HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/accounts";

                    if (pSUIPAddress.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("PSU-IP-Address", ClientUtils.ParameterToString(pSUIPAddress.Value)); // header parameter
                    if (pSUDeviceOS.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("PSU-Device-OS", ClientUtils.ParameterToString(pSUDeviceOS.Value)); // header parameter
                    if (pSUUserAgent.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("PSU-User-Agent", ClientUtils.ParameterToString(pSUUserAgent.Value)); // header parameter
                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value)); // header parameter
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched before the send so that the cancellation token can
                    // abort the wait. It is recorded in the list so that a 429 answer can flag it.
                    var oauthTokenLocalVar = await this.OauthTokenProvider.GetAsync(
                        "",
                        cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oauthTokenLocalVar);
                    oauthTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var basicTokenLocalVar = await this.OauthTokenProvider.GetAsync(
                        "",
                        cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(basicTokenLocalVar);
                    basicTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // to determine the Accept header
                    string[] _accepts = new string[] {
                        "application/json"
                    };

                    var _accept = ClientUtils.SelectHeaderAccept(_accepts);
                    if (_accept is not null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(_accept));

                    // This DELETE carries no id and no body, and it targets the whole collection.
                    httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        DeleteAllAccountsApiResponse apiResponseLocalVar = new DeleteAllAccountsApiResponse(
                            this.LoggerFactory.CreateLogger<DeleteAllAccountsApiResponse>(),
                            httpRequestMessageLocalVar,
                            httpResponseMessageLocalVar,
                            responseContentLocalVar,
                            "/api/v2/accounts",
                            requestedAtLocalVar,
                            _jsonSerializerOptions);

                        AfterDeleteAllAccountsDefaultImplementation(apiResponseLocalVar, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnDeleteAllAccounts(apiResponseLocalVar);

                        // A 429 answer marks every token used on this request as rate-limited. The
                        // response is still returned to the caller afterwards, and no exception is
                        // raised.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }

            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorDeleteAllAccountsDefaultImplementation(exceptionLocalVar, "/api/v2/accounts", uriBuilderLocalVar.Path, pSUIPAddress, pSUDeviceOS, pSUUserAgent, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorDeleteAllAccounts(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the method parameters that are passed to the EditAccount operation.
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateEditAccount(
            AccountParams accountParams,
            Option<string> xHTTPMethodOverride,
            Option<string> xRequestId)
        {
            // accountParams is required and is not wrapped in Option, so null is always rejected
            // before any request is built.
            if (accountParams is null)
                throw new ArgumentNullException(nameof(accountParams));

            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value is null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value is null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// This runs for every completed request, successful or not. Failed statuses are logged
        /// here at Information level as well.
        /// </summary>
        private void AfterEditAccountDefaultImplementation(IEditAccountApiResponse apiResponseLocalVar, long id, AccountParams accountParams, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorEditAccountDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, AccountParams accountParams, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Updates any editable attributes of the Account.
        /// </summary>
        /// <remarks>
        /// This method updates any updatable attributes (`displayName`, `displayNameCustomized` and `isNew`) of the Account.
        /// </remarks>
        /// <param name="id"></param>
        /// <param name="accountParams"></param>
        /// <param name="xHTTPMethodOverride">For (broken) environments which are limited to only POST and GET for their HTTP requests and do not permit making requests which use other HTTP methods (optional)</param>
        /// <param name="xRequestId">Can contain a user-defined id for this request (max length: 50) (optional)</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of <see cref="IEditAccountApiResponse"/>, or null if the request fails</returns>
        public async System.Threading.Tasks.Task<IEditAccountApiResponse?> EditAccountOrDefaultAsync(long id, AccountParams accountParams, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // A null accountParams throws inside EditAccountAsync and surfaces here only as a null
            // result.
            try
            {
                return await EditAccountAsync(id, accountParams, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        public async System.Threading.Tasks.Task<IEditAccountApiResponse> EditAccountAsync(long id, AccountParams accountParams, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation throws before any token is fetched or any request is sent.
                ValidateEditAccount(accountParams, xHTTPMethodOverride, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Any path segment in BaseAddress is replaced, not extended. The request goes
                    // to "/api/v2/accounts/{id}" at the root of the host.
                    uriBuilderLocalVar.Host = this.HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = this.HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = this.HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/accounts/{id}";
                    // The placeholder is matched in its escaped form because setting Path has
                    // already turned "{id}" into "%7Bid%7D". For id 1001 the result is
                    // "/api/v2/accounts/1001".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", System.Uri.EscapeDataString(id.ToString()));

                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value)); // header parameter
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter

                    // A parameter that is itself a Stream is sent unchanged as raw content.
                    // Anything else is serialized to JSON with the shared options. An
                    // AccountParams instance is normally not a Stream, so the JSON branch is the
                    // usual path.
                    httpRequestMessageLocalVar.Content = ((accountParams as object) is System.IO.Stream stream)
                        ? new StreamContent(stream)
                        : new StringContent(JsonSerializer.Serialize(accountParams, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Tokens are attached after the body has been set, and before the Content-Type
                    // header and the method are set. Their header writes only touch the request
                    // headers, so this order has no effect on the body.
                    var oauthTokenLocalVar = await this.OauthTokenProvider.GetAsync(
                        "",
                        cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oauthTokenLocalVar);
                    oauthTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var basicTokenLocalVar = await this.OauthTokenProvider.GetAsync(
                        "",
                        cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(basicTokenLocalVar);
                    basicTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    string[] _contentTypes = new string[] {
                        "application/json"
                    };

                    // to determine the Content-Type header
                    var _contentType = ClientUtils.SelectHeaderContentType(_contentTypes);
                    // Content-Type is set only when the request has a body. A bodiless request
                    // must not carry a content header, and setting one there would fail.
                    if (_contentType is not null && httpRequestMessageLocalVar.Content is not null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(_contentType);
                    // to determine the Accept header
                    string[] _accepts = new string[] {
                        "application/json"
                    };

                    var _accept = ClientUtils.SelectHeaderAccept(_accepts);
                    if (_accept is not null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(_accept));

                    // This is sent as PATCH. Only the fields serialized from accountParams are
                    // meant to change.
                    httpRequestMessageLocalVar.Method = HttpMethod.Patch;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        EditAccountApiResponse apiResponseLocalVar = new EditAccountApiResponse(
                            this.LoggerFactory.CreateLogger<EditAccountApiResponse>(),
                            httpRequestMessageLocalVar,
                            httpResponseMessageLocalVar,
                            responseContentLocalVar,
                            "/api/v2/accounts/{id}",
                            requestedAtLocalVar,
                            _jsonSerializerOptions);

                        AfterEditAccountDefaultImplementation(apiResponseLocalVar, id, accountParams, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnEditAccount(apiResponseLocalVar);

                        // Only status 429 triggers the rate-limit flag. Every other status,
                        // including 5xx, leaves the tokens untouched and is handed back to the
                        // caller as it is.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }

            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorEditAccountDefaultImplementation(exceptionLocalVar, "/api/v2/accounts/{id}", uriBuilderLocalVar.Path, id, accountParams, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorEditAccount(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the method parameters that are passed to the GetAccount operation.
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateGetAccount(
            Option<string> xRequestId)
        {
            // Only xRequestId can be null-checked here, because id is a long and cannot be null.
            if (xRequestId.IsSet && xRequestId.Value is null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Logged once per completed call, including calls that ended with 429.
        /// </summary>
        private void AfterGetAccountDefaultImplementation(IGetAccountApiResponse apiResponseLocalVar, long id, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetAccountDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Returns a specific Account.
        /// </summary>
        /// <remarks>
        /// This method returns a specific Account.
        /// </remarks>
        /// <param name="id"></param>
        /// <param name="xRequestId">Can contain a user-defined id for this request (max length: 50) (optional)</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of <see cref="IGetAccountApiResponse"/>, or null if the request fails</returns>
        public async System.Threading.Tasks.Task<IGetAccountApiResponse?> GetAccountOrDefaultAsync(long id, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Any failure, cancellation included, comes back as null. HTTP error statuses are not
            // failures, though: a 404 still yields a response object.
            try
            {
                return await GetAccountAsync(id, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        public async System.Threading.Tasks.Task<IGetAccountApiResponse> GetAccountAsync(long id, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // A null request id throws here, before the service is contacted.
                ValidateGetAccount(xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // BaseAddress is required. If it is missing, the null-forgiving access fails
                    // at runtime and the failure is handled in the catch block.
                    uriBuilderLocalVar.Host = this.HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = this.HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = this.HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/accounts/{id}";
                    // The Path setter escapes "{id}" to "%7Bid%7D", so the replacement has to look
                    // for the escaped text. For id 5 the request goes to "/api/v2/accounts/5".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", System.Uri.EscapeDataString(id.ToString()));

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var oauthTokenLocalVar = await this.OauthTokenProvider.GetAsync(
                        "",
                        cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oauthTokenLocalVar);
                    oauthTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var basicTokenLocalVar = await this.OauthTokenProvider.GetAsync(
                        "",
                        cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(basicTokenLocalVar);
                    basicTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // to determine the Accept header
                    string[] _accepts = new string[] {
                        "application/json"
                    };

                    var _accept = ClientUtils.SelectHeaderAccept(_accepts);
                    if (_accept is not null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(_accept));

                    // GET without a body, so no Content-Type header is set.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        GetAccountApiResponse apiResponseLocalVar = new GetAccountApiResponse(
                            this.LoggerFactory.CreateLogger<GetAccountApiResponse>(),
                            httpRequestMessageLocalVar,
                            httpResponseMessageLocalVar,
                            responseContentLocalVar,
                            "/api/v2/accounts/{id}",
                            requestedAtLocalVar,
                            _jsonSerializerOptions);

                        AfterGetAccountDefaultImplementation(apiResponseLocalVar, id, xRequestId);

                        Events.ExecuteOnGetAccount(apiResponseLocalVar);

                        // On 429 both entries in the token list are flagged, and the response is
                        // then returned as usual.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }

            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorGetAccountDefaultImplementation(exceptionLocalVar, "/api/v2/accounts/{id}", uriBuilderLocalVar.Path, id, xRequestId);
                Events.ExecuteOnErrorGetAccount(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the method parameters that are passed to the GetAndSearchAllAccounts operation.
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateGetAndSearchAllAccounts(
            Option<List<long>> ids,
            Option<string> search,
            Option<List<string>> accountTypes,
            Option<List<long>> bankConnectionIds,
            Option<string> xRequestId)
        {
            // Each collection filter may be omitted, but it may not be passed as null. An empty
            // list is allowed and is still formatted into the query.
            if (ids.IsSet && ids.Value is null)
                throw new ArgumentNullException(nameof(ids));

            if (search.IsSet && search.Value is null)
                throw new ArgumentNullException(nameof(search));

            if (accountTypes.IsSet && accountTypes.Value is null)
                throw new ArgumentNullException(nameof(accountTypes));

            if (bankConnectionIds.IsSet && bankConnectionIds.Value is null)
                throw new ArgumentNullException(nameof(bankConnectionIds));

            if (xRequestId.IsSet && xRequestId.Value is null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Filters are received but not logged, so search terms do not appear in the log line.
        /// </summary>
        private void AfterGetAndSearchAllAccountsDefaultImplementation(IGetAndSearchAllAccountsApiResponse apiResponseLocalVar, Option<List<long>> ids, Option<string> search, Option<List<string>> accountTypes, Option<List<long>> bankConnectionIds, Option<DateOnly> minLastSuccessfulUpdate, Option<DateOnly> maxLastSuccessfulUpdate, Option<decimal> minBalance, Option<decimal> maxBalance, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetAndSearchAllAccountsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<List<long>> ids, Option<string> search, Option<List<string>> accountTypes, Option<List<long>> bankConnectionIds, Option<DateOnly> minLastSuccessfulUpdate, Option<DateOnly> maxLastSuccessfulUpdate, Option<decimal> minBalance, Option<decimal> maxBalance, Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Returns a paged collection of the accounts of all of the authenticated user&#39;s bank connections that match the provided criteria.
        /// </summary>
        /// <remarks>
        /// Returns a paged collection of the accounts of all of the authenticated user&#39;s bank connections that match the provided criteria.&lt;p&gt;Attention: by default not all accounts are exported. In order to get all accounts in stable API mode, please use parameter accountTypes&#x3D;ALL.</remarks>
        /// <param name="ids">Only search for accounts with the provided ids (optional)</param>
        /// <param name="search">Only find accounts that have the provided search term in their name, IBAN, BIC, AccountNumber, HolderName, or in the name of their bank connection (optional)</param>
        /// <param name="accountTypes">Only search for accounts with the provided account types. &lt;br&gt;Possible values: &lt;dl&gt;&lt;dt&gt;CHECKING&lt;/dt&gt;&lt;dd&gt;For accounts associated with an allowance to access the person with a cash flow (including a possible overdraft)&lt;/dd&gt;&lt;dt&gt;SAVINGS&lt;/dt&gt;&lt;dd&gt;For accounts that are generally not directly used to perform payment transactions, but are held for the purpose of generating income&lt;/dd&gt;&lt;dt&gt;CREDIT_CARD&lt;/dt&gt;&lt;dd&gt;For accounts that ensures payment for goods and/or services, based on the creditworthiness of the cardholder, within certain monetary contexts (including cards linked to only debit balances). In the context of an account servicing payment service provider, the card is issued to fund payment transactions to be initiated by the cardholder or a person acting on the cardholder’s behalf&lt;/dd&gt;&lt;dt&gt;LOAN&lt;/dt&gt;&lt;dd&gt;For loans — agreements by which a lender lends a specific amount of cash to a borrower, who then pays it back in accordance with the rules set out in the agreement, including installments of principal and interest&lt;/dd&gt;&lt;dt&gt;OTHER&lt;/dt&gt;&lt;dd&gt;For accounts that don&#39;t fall in any other category&lt;/dd&gt;&lt;/dl&gt; (optional)</param>
        /// <param name="bankConnectionIds">Only search for accounts belonging to bank connections with the provided ids (optional)</param>
        /// <param name="minLastSuccessfulUpdate">Only search for accounts with a lastSuccessfulUpdate timestamp that is equal or newer than the provided timestamp (and not null, of course) (optional)</param>
        /// <param name="maxLastSuccessfulUpdate">Only search for accounts with a lastSuccessfulUpdate timestamp that is equal or older than the provided timestamp (and not null, of course) (optional)</param>
        /// <param name="minBalance">Only search for accounts with a balance that is equal or greater than the provided balance (optional)</param>
        /// <param name="maxBalance">Only search for accounts with a balance that is equal or smaller than the provided balance (optional)</param>
        /// <param name="xRequestId">Can contain a user-defined id for this request (max length: 50) (optional)</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of <see cref="IGetAndSearchAllAccountsApiResponse"/>, or null if the request fails</returns>
        public async System.Threading.Tasks.Task<IGetAndSearchAllAccountsApiResponse?> GetAndSearchAllAccountsOrDefaultAsync(Option<List<long>> ids = default, Option<string> search = default, Option<List<string>> accountTypes = default, Option<List<long>> bankConnectionIds = default, Option<DateOnly> minLastSuccessfulUpdate = default, Option<DateOnly> maxLastSuccessfulUpdate = default, Option<decimal> minBalance = default, Option<decimal> maxBalance = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Only exceptions produce null. A response with a 4xx or 5xx status is still returned
            // non-null.
            try
            {
                return await GetAndSearchAllAccountsAsync(ids, search, accountTypes, bankConnectionIds, minLastSuccessfulUpdate, maxLastSuccessfulUpdate, minBalance, maxBalance, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        public async System.Threading.Tasks.Task<IGetAndSearchAllAccountsApiResponse> GetAndSearchAllAccountsAsync(Option<List<long>> ids = default, Option<string> search = default, Option<List<string>> accountTypes = default, Option<List<long>> bankConnectionIds = default, Option<DateOnly> minLastSuccessfulUpdate = default, Option<DateOnly> maxLastSuccessfulUpdate = default, Option<decimal> minBalance = default, Option<decimal> maxBalance = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation covers only the reference-typed options. DateOnly and decimal cannot
                // be null.
                ValidateGetAndSearchAllAccounts(ids, search, accountTypes, bankConnectionIds, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = this.HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = this.HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = this.HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/accounts";

                    // ParseQueryString(string.Empty) gives an empty, URL-encoding collection, so
                    // the values below are escaped when ToString is called. Keys are only added
                    // when set, so an unset option never appears as an empty parameter.
                    var queryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // The id list is collapsed into a single "ids" value by
                    // ClientUtils.ParameterToString. Assigning through the indexer replaces any
                    // earlier value under the same key.
                    if (ids.IsSet)
                        queryStringLocalVar["ids"] = ClientUtils.ParameterToString(ids.Value);
                    if (search.IsSet)
                        queryStringLocalVar["search"] = ClientUtils.ParameterToString(search.Value);
                    if (accountTypes.IsSet)
                        queryStringLocalVar["accountTypes"] = ClientUtils.ParameterToString(accountTypes.Value);
                    if (bankConnectionIds.IsSet)
                        queryStringLocalVar["bankConnectionIds"] = ClientUtils.ParameterToString(bankConnectionIds.Value);
                    if (minLastSuccessfulUpdate.IsSet)
                        queryStringLocalVar["minLastSuccessfulUpdate"] = ClientUtils.ParameterToString(minLastSuccessfulUpdate.Value);
                    if (maxLastSuccessfulUpdate.IsSet)
                        queryStringLocalVar["maxLastSuccessfulUpdate"] = ClientUtils.ParameterToString(maxLastSuccessfulUpdate.Value);
                    if (minBalance.IsSet)
                        queryStringLocalVar["minBalance"] = ClientUtils.ParameterToString(minBalance.Value);
                    if (maxBalance.IsSet)
                        queryStringLocalVar["maxBalance"] = ClientUtils.ParameterToString(maxBalance.Value);
                    // If no filter is set, the query string is empty and the request goes to the
                    // bare "/api/v2/accounts". With only minBalance = 10.5 the query reads
                    // "minBalance=10.5", assuming ClientUtils formats decimals with a dot.
                    uriBuilderLocalVar.Query = queryStringLocalVar.ToString();

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var oauthTokenLocalVar = await this.OauthTokenProvider.GetAsync(
                        "",
                        cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oauthTokenLocalVar);
                    oauthTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var basicTokenLocalVar = await this.OauthTokenProvider.GetAsync(
                        "",
                        cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(basicTokenLocalVar);
                    basicTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // to determine the Accept header
                    string[] _accepts = new string[] {
                        "application/json"
                    };

                    var _accept = ClientUtils.SelectHeaderAccept(_accepts);
                    if (_accept is not null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(_accept));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        GetAndSearchAllAccountsApiResponse apiResponseLocalVar = new GetAndSearchAllAccountsApiResponse(
                            this.LoggerFactory.CreateLogger<GetAndSearchAllAccountsApiResponse>(),
                            httpRequestMessageLocalVar,
                            httpResponseMessageLocalVar,
                            responseContentLocalVar,
                            "/api/v2/accounts",
                            requestedAtLocalVar,
                            _jsonSerializerOptions);

                        AfterGetAndSearchAllAccountsDefaultImplementation(apiResponseLocalVar, ids, search, accountTypes, bankConnectionIds, minLastSuccessfulUpdate, maxLastSuccessfulUpdate, minBalance, maxBalance, xRequestId);

                        Events.ExecuteOnGetAndSearchAllAccounts(apiResponseLocalVar);

                        // On 429 each token collected for this request starts its rate limit. No
                        // retry happens here.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }

            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorGetAndSearchAllAccountsDefaultImplementation(exceptionLocalVar, "/api/v2/accounts", uriBuilderLocalVar.Path, ids, search, accountTypes, bankConnectionIds, minLastSuccessfulUpdate, maxLastSuccessfulUpdate, minBalance, maxBalance, xRequestId);
                Events.ExecuteOnErrorGetAndSearchAllAccounts(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the method parameters that are passed to the GetDailyBalances operation.
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateGetDailyBalances(
            Option<List<long>> accountIds,
            Option<List<string>> order,
            Option<string> xRequestId)
        {
            // An explicit null list is rejected. An empty list passes through and is formatted by
            // ClientUtils.
            if (accountIds.IsSet && accountIds.Value is null)
                throw new ArgumentNullException(nameof(accountIds));

            // A null order list is rejected. Leaving order unset lets the service apply its
            // default sort.
            if (order.IsSet && order.Value is null)
                throw new ArgumentNullException(nameof(order));

            if (xRequestId.IsSet && xRequestId.Value is null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        /// <summary>
        /// Only timing, status and path are logged. None of the query values are written.
        /// </summary>
        private void AfterGetDailyBalancesDefaultImplementation(IGetDailyBalancesApiResponse apiResponseLocalVar, Option<List<long>> accountIds, Option<DateOnly> startDate, Option<DateOnly> endDate, Option<bool> withProjection, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetDailyBalancesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<List<long>> accountIds, Option<DateOnly> startDate, Option<DateOnly> endDate, Option<bool> withProjection, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get all daily balances for the Accounts that are specified in the request
        /// </summary>
        /// <param name="accountIds">The ids of the Accounts that the DailyBalances should be retrieved for.</param>
        /// <param name="startDate">Only get balances after this date. If balances exist for the given start date, they will be included. (optional)</param>
        /// <param name="endDate">Only get balances before this date. If balances exist for the given end date, they will be included. (optional)</param>
        /// <param name="withProjection">If true, then the returned balances will also include the daily balance projection for the Account for the twelve months after the latest available balance (optional)</param>
        /// <param name="page">Used when the result of a request spans across multiple pages:  Specify the number of the result page that you want to receive (default is 1) (optional)</param>
        /// <param name="perPage">Used when the result of a request spans across multiple pages:  Specify the maximum number of results that you would like to get per page. (default is 20; min is 1; max is 500) (optional)</param>
        /// <param name="order">Specify how to sort the search result set. You can use this multiple times, to specify multiple ordering columns. The first parameter that you pass, will be the primary ordering, the second one will be secondary, etc. Order results by the respective parameter, either ascending: \&quot;date,asc\&quot;, or descending: \&quot;date,desc\&quot;.  Per default, results are ordered by \&quot;date,asc\&quot;. (optional)</param>
        /// <param name="xRequestId">Can contain a user-defined id for this request (max length: 50) (optional)</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of <see cref="IGetDailyBalancesApiResponse"/>, or null if the request fails</returns>
        public async System.Threading.Tasks.Task<IGetDailyBalancesApiResponse?> GetDailyBalancesOrDefaultAsync(Option<List<long>> accountIds = default, Option<DateOnly> startDate = default, Option<DateOnly> endDate = default, Option<bool> withProjection = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // Exceptions map to null. HTTP error statuses come back as a response object that has
            // to be inspected.
            try
            {
                return await GetDailyBalancesAsync(accountIds, startDate, endDate, withProjection, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        public async System.Threading.Tasks.Task<IGetDailyBalancesApiResponse> GetDailyBalancesAsync(Option<List<long>> accountIds = default, Option<DateOnly> startDate = default, Option<DateOnly> endDate = default, Option<bool> withProjection = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // This is validated first so that a bad argument never costs a token fetch.
                ValidateGetDailyBalances(accountIds, order, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // The base path is discarded, so the absolute dailyBalances path set below is
                    // always what gets requested.
                    uriBuilderLocalVar.Host = this.HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = this.HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = this.HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/accounts/dailyBalances";

                    var queryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // accountIds is optional here. When it is unset, no accountIds parameter is
                    // sent at all, and it is left to the service to decide which accounts apply.
                    if (accountIds.IsSet)
                        queryStringLocalVar["accountIds"] = ClientUtils.ParameterToString(accountIds.Value);
                    if (startDate.IsSet)
                        queryStringLocalVar["startDate"] = ClientUtils.ParameterToString(startDate.Value);
                    if (endDate.IsSet)
                        queryStringLocalVar["endDate"] = ClientUtils.ParameterToString(endDate.Value);
                    if (withProjection.IsSet)
                        queryStringLocalVar["withProjection"] = ClientUtils.ParameterToString(withProjection.Value);
                    if (page.IsSet)
                        queryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value);
                    if (perPage.IsSet)
                        queryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value);
                    // The whole order list is formatted into one value by
                    // ClientUtils.ParameterToString and sent under a single "order" key. It is not
                    // repeated once per entry.
                    if (order.IsSet)
                        queryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value);
                    // The query is assigned once, after all the parameters have been added. Adding
                    // a parameter after this line would not reach the URL. With page 2 and perPage
                    // 50 the query is "page=2&perPage=50".
                    uriBuilderLocalVar.Query = queryStringLocalVar.ToString();

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value)); // header parameter

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var oauthTokenLocalVar = await this.OauthTokenProvider.GetAsync(
                        "",
                        cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(oauthTokenLocalVar);
                    oauthTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    var basicTokenLocalVar = await this.OauthTokenProvider.GetAsync(
                        "",
                        cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(basicTokenLocalVar);
                    basicTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // to determine the Accept header
                    string[] _accepts = new string[] {
                        "application/json"
                    };

                    var _accept = ClientUtils.SelectHeaderAccept(_accepts);
                    if (_accept is not null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(_accept));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        GetDailyBalancesApiResponse apiResponseLocalVar = new GetDailyBalancesApiResponse(
                            this.LoggerFactory.CreateLogger<GetDailyBalancesApiResponse>(),
                            httpRequestMessageLocalVar,
                            httpResponseMessageLocalVar,
                            responseContentLocalVar,
                            "/api/v2/accounts/dailyBalances",
                            requestedAtLocalVar,
                            _jsonSerializerOptions);

                        AfterGetDailyBalancesDefaultImplementation(apiResponseLocalVar, accountIds, startDate, endDate, withProjection, page, perPage, order, xRequestId);

                        Events.ExecuteOnGetDailyBalances(apiResponseLocalVar);

                        // On 429 every token in the list begins its rate limit. The response is
                        // returned afterwards either way.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }

            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorGetDailyBalancesDefaultImplementation(exceptionLocalVar, "/api/v2/accounts/dailyBalances", uriBuilderLocalVar.Path, accountIds, startDate, endDate, withProjection, page, perPage, order, xRequestId);
                Events.ExecuteOnErrorGetDailyBalances(exceptionLocalVar);
                throw;
            }
        }
        /// <summary>
        /// Provides the delete operation response.
        /// </summary>
        public class DeleteAccountApiResponse : io.zaldatec.common.Client.ApiResponse, IDeleteAccountApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<DeleteAccountApiResponse> Logger { get; }

            /// <summary>
            /// The DeleteAccountApiResponse
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DeleteAccountApiResponse(ILogger<DeleteAccountApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions
                )
            {
                // This logger is used only for deserialization errors in the Try methods.
                Logger = logger;
            }

            /// <summary>
            /// OK has no typed accessor on this response, so success is known only from the status.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;


            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.BadRequest">BadRequest</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.BadRequest">BadRequest</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? BadRequest()
            {
                // The body is deserialized only when the status matches. Any other status returns
                // null without parsing anything. A status match with an unparsable body throws
                // JsonException.
                return IsBadRequest ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                // The result is reset first, so it is guaranteed to be null whenever false is
                // returned.
                result = null;
                // Parse errors are logged and swallowed. A false return can mean either a
                // different status or a body that did not parse.
                try { result = BadRequest(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.BadRequest); }
                // The JSON literal "null" also deserializes to null, so a matching status with
                // that body yields false without any log entry.
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns <see cref="BadCredentialsError"/>
            /// </summary>
            /// <returns><see cref="BadCredentialsError"/></returns>
            public BadCredentialsError? Unauthorized()
            {
                // A 401 body is read as BadCredentialsError rather than ErrorMessage.
                return IsUnauthorized ? JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="BadCredentialsError"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="BadCredentialsError"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try { result = Unauthorized(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Forbidden">Forbidden</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Forbidden">Forbidden</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Forbidden()
            {
                return IsForbidden ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = Forbidden(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Forbidden); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.NotFound">NotFound</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.NotFound">NotFound</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? NotFound()
            {
                return IsNotFound ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = NotFound(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Locked">Locked</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Locked">Locked</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsLocked => HttpStatusCode.Locked == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Locked()
            {
                return IsLocked ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryLocked([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = Locked(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Locked); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? InternalServerError()
            {
                return IsInternalServerError ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = InternalServerError(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.InternalServerError); }
                return result is not null;
            }

            /// <summary>
            /// This is shared by every Try method of the class. It logs and does not rethrow.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The status is passed as a structured value, so the log keeps the numeric code as
                // a field.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Provides the delete operation response.
        /// </summary>
        public class DeleteAllAccountsApiResponse : io.zaldatec.common.Client.ApiResponse, IDeleteAllAccountsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<DeleteAllAccountsApiResponse> Logger { get; }

            /// <summary>
            /// The DeleteAllAccountsApiResponse
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DeleteAllAccountsApiResponse(ILogger<DeleteAllAccountsApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions
                )
            {
                Logger = logger;
            }

            /// <summary>
            /// An OK answer to the delete-all call carries an IdentifierList, read through Ok().
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns <see cref="IdentifierList"/>
            /// </summary>
            /// <returns><see cref="IdentifierList"/></returns>
            public IdentifierList? Ok()
            {
                // Deserialization runs again on every call. Callers that need the list more than
                // once should keep the result.
                return IsOk ? JsonSerializer.Deserialize<IdentifierList>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="IdentifierList"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="IdentifierList"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryOk([NotNullWhen(true)] out IdentifierList? result)
            {
                // The result begins as null and is only set by a successful parse.
                result = null;
                // A malformed 200 body is logged with status OK and reported as false.
                try { result = Ok(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns <see cref="BadCredentialsError"/>
            /// </summary>
            /// <returns><see cref="BadCredentialsError"/></returns>
            public BadCredentialsError? Unauthorized()
            {
                return IsUnauthorized ? JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="BadCredentialsError"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="BadCredentialsError"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try { result = Unauthorized(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Forbidden">Forbidden</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Forbidden">Forbidden</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Forbidden()
            {
                return IsForbidden ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = Forbidden(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Forbidden); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Locked">Locked</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Locked">Locked</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsLocked => HttpStatusCode.Locked == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Locked()
            {
                return IsLocked ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryLocked([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = Locked(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Locked); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? InternalServerError()
            {
                return IsInternalServerError ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = InternalServerError(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.InternalServerError); }
                return result is not null;
            }

            /// <summary>
            /// Logs deserialization errors for the delete-all response. Nothing is rethrown.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Provides the edit operation response.
        /// </summary>
        public class EditAccountApiResponse : io.zaldatec.common.Client.ApiResponse, IEditAccountApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<EditAccountApiResponse> Logger { get; }

            /// <summary>
            /// The EditAccountApiResponse
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public EditAccountApiResponse(ILogger<EditAccountApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions
                )
            {
                Logger = logger;
            }

            /// <summary>
            /// True only for 200. Other success codes such as 204 report false here.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns <see cref="Account"/>
            /// </summary>
            /// <returns><see cref="Account"/></returns>
            public Account? Ok()
            {
                // The edited account is parsed from the 200 body. Other statuses give null.
                return IsOk ? JsonSerializer.Deserialize<Account>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="Account"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="Account"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryOk([NotNullWhen(true)] out Account? result)
            {
                // Starts from null, so the NotNullWhen contract holds on every path that returns
                // false.
                result = null;
                try { result = Ok(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.BadRequest">BadRequest</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.BadRequest">BadRequest</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? BadRequest()
            {
                return IsBadRequest ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = BadRequest(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.BadRequest); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns <see cref="BadCredentialsError"/>
            /// </summary>
            /// <returns><see cref="BadCredentialsError"/></returns>
            public BadCredentialsError? Unauthorized()
            {
                return IsUnauthorized ? JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="BadCredentialsError"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="BadCredentialsError"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try { result = Unauthorized(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Forbidden">Forbidden</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Forbidden">Forbidden</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Forbidden()
            {
                return IsForbidden ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = Forbidden(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Forbidden); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.NotFound">NotFound</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.NotFound">NotFound</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? NotFound()
            {
                return IsNotFound ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = NotFound(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Locked">Locked</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Locked">Locked</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsLocked => HttpStatusCode.Locked == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Locked()
            {
                return IsLocked ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryLocked([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = Locked(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Locked); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? InternalServerError()
            {
                return IsInternalServerError ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = InternalServerError(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.InternalServerError); }
                return result is not null;
            }

            /// <summary>
            /// Logs a failed parse for the given status. The caller then returns false.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Provides the get operation response.
        /// </summary>
        public class GetAccountApiResponse : io.zaldatec.common.Client.ApiResponse, IGetAccountApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<GetAccountApiResponse> Logger { get; }

            /// <summary>
            /// The GetAccountApiResponse
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetAccountApiResponse(ILogger<GetAccountApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions
                )
            {
                Logger = logger;
            }

            /// <summary>
            /// Exactly 200. Any other 2xx status is not treated as OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns <see cref="Account"/>
            /// </summary>
            /// <returns><see cref="Account"/></returns>
            public Account? Ok()
            {
                // The account is parsed only on 200. Each call parses the raw content again.
                return IsOk ? JsonSerializer.Deserialize<Account>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="Account"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="Account"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryOk([NotNullWhen(true)] out Account? result)
            {
                // Null first, so a false return never carries a stale value.
                result = null;
                try { result = Ok(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.BadRequest">BadRequest</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.BadRequest">BadRequest</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? BadRequest()
            {
                return IsBadRequest ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = BadRequest(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.BadRequest); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns <see cref="BadCredentialsError"/>
            /// </summary>
            /// <returns><see cref="BadCredentialsError"/></returns>
            public BadCredentialsError? Unauthorized()
            {
                return IsUnauthorized ? JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="BadCredentialsError"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="BadCredentialsError"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try { result = Unauthorized(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Forbidden">Forbidden</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Forbidden">Forbidden</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Forbidden()
            {
                return IsForbidden ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = Forbidden(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Forbidden); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.NotFound">NotFound</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.NotFound">NotFound</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? NotFound()
            {
                return IsNotFound ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = NotFound(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? InternalServerError()
            {
                return IsInternalServerError ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = InternalServerError(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.InternalServerError); }
                return result is not null;
            }

            /// <summary>
            /// Parse failures are logged here. The Try method still returns false.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Provides the get operation response.
        /// </summary>
        public class GetAndSearchAllAccountsApiResponse : io.zaldatec.common.Client.ApiResponse, IGetAndSearchAllAccountsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<GetAndSearchAllAccountsApiResponse> Logger { get; }

            /// <summary>
            /// The GetAndSearchAllAccountsApiResponse
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetAndSearchAllAccountsApiResponse(ILogger<GetAndSearchAllAccountsApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions
                )
            {
                Logger = logger;
            }

            /// <summary>
            /// Matches 200 only.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns <see cref="AccountList"/>
            /// </summary>
            /// <returns><see cref="AccountList"/></returns>
            public AccountList? Ok()
            {
                // A 200 body is parsed as AccountList. Paging data, if any, is read from that
                // body.
                return IsOk ? JsonSerializer.Deserialize<AccountList>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="AccountList"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="AccountList"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryOk([NotNullWhen(true)] out AccountList? result)
            {
                // The result is cleared before parsing, so a failed parse returns false with null.
                result = null;
                try { result = Ok(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.BadRequest">BadRequest</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.BadRequest">BadRequest</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? BadRequest()
            {
                return IsBadRequest ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = BadRequest(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.BadRequest); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns <see cref="BadCredentialsError"/>
            /// </summary>
            /// <returns><see cref="BadCredentialsError"/></returns>
            public BadCredentialsError? Unauthorized()
            {
                return IsUnauthorized ? JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="BadCredentialsError"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="BadCredentialsError"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try { result = Unauthorized(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Forbidden">Forbidden</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Forbidden">Forbidden</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Forbidden()
            {
                return IsForbidden ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = Forbidden(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Forbidden); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? InternalServerError()
            {
                return IsInternalServerError ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = InternalServerError(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.InternalServerError); }
                return result is not null;
            }

            /// <summary>
            /// Logs and swallows the exception, so TryOk and the other Try methods never throw on a
            /// malformed body.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Provides the get operation response.
        /// </summary>
        public class GetDailyBalancesApiResponse : io.zaldatec.common.Client.ApiResponse, IGetDailyBalancesApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<GetDailyBalancesApiResponse> Logger { get; }

            /// <summary>
            /// The GetDailyBalancesApiResponse
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetDailyBalancesApiResponse(ILogger<GetDailyBalancesApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions
                )
            {
                Logger = logger;
            }

            /// <summary>
            /// Matches 200 only. Other 2xx codes leave Ok() returning null.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns <see cref="DailyBalanceList"/>
            /// </summary>
            /// <returns><see cref="DailyBalanceList"/></returns>
            public DailyBalanceList? Ok()
            {
                // On 200 the body is parsed as DailyBalanceList.
                return IsOk ? JsonSerializer.Deserialize<DailyBalanceList>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="DailyBalanceList"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="DailyBalanceList"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryOk([NotNullWhen(true)] out DailyBalanceList? result)
            {
                // The result is reset so that false always comes with null.
                result = null;
                try { result = Ok(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.BadRequest">BadRequest</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.BadRequest">BadRequest</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? BadRequest()
            {
                return IsBadRequest ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = BadRequest(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.BadRequest); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Unauthorized">Unauthorized</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns <see cref="BadCredentialsError"/>
            /// </summary>
            /// <returns><see cref="BadCredentialsError"/></returns>
            public BadCredentialsError? Unauthorized()
            {
                return IsUnauthorized ? JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="BadCredentialsError"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="BadCredentialsError"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try { result = Unauthorized(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.Forbidden">Forbidden</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.Forbidden">Forbidden</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? Forbidden()
            {
                return IsForbidden ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = Forbidden(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Forbidden); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.NotFound">NotFound</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.NotFound">NotFound</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? NotFound()
            {
                return IsNotFound ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = NotFound(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.UnprocessableEntity">UnprocessableEntity</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.UnprocessableEntity">UnprocessableEntity</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? UnprocessableContent()
            {
                // A 422 body is parsed as ErrorMessage, like the other error statuses.
                return IsUnprocessableContent ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                // Deserialization errors are logged with status 422 and otherwise swallowed.
                try { result = UnprocessableContent(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.UnprocessableEntity); }
                return result is not null;
            }

            /// <summary>
            /// Indicates whether the response code was <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>
            /// </summary>
            /// <returns><see langword="true"/> if the response code was <see cref="HttpStatusCode.InternalServerError">InternalServerError</see>, 
            /// otherwise <see langword="false"/></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see cref="ErrorMessage"/></returns>
            public ErrorMessage? InternalServerError()
            {
                return IsInternalServerError ? JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            /// Tries to return <see cref="ErrorMessage"/>
            /// </summary>
            /// <returns><see langword="true"/> if the response can be parsed as <see cref="ErrorMessage"/>, 
            /// otherwise <see langword="false"/></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try { result = InternalServerError(); }
                catch (Exception exception) { OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.InternalServerError); }
                return result is not null;
            }

            /// <summary>
            /// Only logs. The exception does not propagate from the Try methods.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
