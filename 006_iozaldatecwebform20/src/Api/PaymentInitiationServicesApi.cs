using System;
using System.Collections.Generic;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Client;
using io.zaldatec.web_form_20.Model;

#nullable enable
#pragma warning disable CS0612, CS8632, SYSLIB1045

namespace io.zaldatec.web_form_20.Api
{
    /// <inheritdoc cref="IPaymentInitiationServicesApi" />
    public sealed class PaymentInitiationServicesApi : IPaymentInitiationServicesApi, IApi
    {
        /// <summary>
        /// Serializer settings taken from the provider once at construction. Every request body and
        /// every response parsed by this instance uses these same settings.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory.
        /// </summary>
        public Microsoft.Extensions.Logging.ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger.
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<PaymentInitiationServicesApi> Logger { get; }

        /// <summary>
        /// The <see cref="System.Net.Http.HttpClient"/>.
        /// </summary>
        public System.Net.Http.HttpClient HttpClient { get; }

        /// <summary>
        /// A event context.
        /// </summary>
        public PaymentInitiationServicesApiEvents Events { get; }

        /// <summary>
        /// The token provider.
        /// </summary>
        public TokenProvider<OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentInitiationServicesApi"/>.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="loggerFactory"></param>
        /// <param name="httpClient"></param>
        /// <param name="jsonSerializerOptionsProvider"></param>
        /// <param name="paymentInitiationServicesApiEvents"></param>
        /// <param name="oauthTokenProvider"></param>
        public PaymentInitiationServicesApi(Microsoft.Extensions.Logging.ILogger<PaymentInitiationServicesApi> logger, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory, System.Net.Http.HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, PaymentInitiationServicesApiEvents paymentInitiationServicesApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
        {
            // The same options object is later handed to each response wrapper, so request
            // serialization and response parsing stay consistent.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // The Logger property is built from the factory here, not taken from the logger
            // argument, so log output follows the factory's configuration for this type.
            Logger = LoggerFactory.CreateLogger<PaymentInitiationServicesApi>();
            HttpClient = httpClient;
            Events = paymentInitiationServicesApiEvents;
            // A single token provider serves every operation in this class. Each call asks it for
            // a token before sending.
            OauthTokenProvider = oauthTokenProvider;
        }

        /// <summary>
        /// Validates the required parameters are not null or empty.
        /// </summary>
        /// <param name="directDebitWithAccountDetails"></param>
        private void ValidateCreateForDirectDebitWithAccountId(DirectDebitWithAccountDetails directDebitWithAccountDetails)
        {
            // This runs inside the caller's try block, so a null body is logged and raised through
            // the error event before the ArgumentNullException reaches the caller.
            if (directDebitWithAccountDetails == null)
                throw new ArgumentNullException(nameof(directDebitWithAccountDetails));
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="directDebitWithAccountDetails"></param>
        private void AfterCreateForDirectDebitWithAccountIdDefaultImplementation(CreateForDirectDebitWithAccountIdApiResponse apiResponseLocalVar, DirectDebitWithAccountDetails directDebitWithAccountDetails)
        {
            // Logs elapsed seconds between RequestedAt and DownloadedAt, with the status code and
            // path. A body finished 250 ms after the request started logs 0.25.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="directDebitWithAccountDetails"></param>
        private void OnErrorCreateForDirectDebitWithAccountIdDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, DirectDebitWithAccountDetails directDebitWithAccountDetails)
        {
            // Only the exception is logged here. The path arguments and the request body are not
            // written to the log.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Creates a WebForm for a Direct Debit Mandate. You will need to provide the LOA-ID of an existing account in your database.  If you want to pass a user-provided IBAN instead of an existing account, use POST /webForms/directDebitWithIban. Please note that it is not allowed to create more than one active WebForm per context. Therefore, we return an error if you try to create another WebForm for a context that already has an active one. As long as you don't complete, revoke or cancel a WebForm it will count as \&quot;active\&quot; and will prevent you from creating a new one for the same context.
        /// </summary>
        /// <exception cref="ApiException">Thrown when a fail occurs.</exception>
        /// <param name="directDebitWithAccountDetails"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A <see cref="ICreateForDirectDebitWithAccountIdApiResponse?"/> where successful.</returns>
        public async System.Threading.Tasks.Task<ICreateForDirectDebitWithAccountIdApiResponse?> CreateForDirectDebitWithAccountIdOrDefaultAsync(DirectDebitWithAccountDetails directDebitWithAccountDetails, CancellationToken cancellationToken = default)
        {
            // Non-success HTTP statuses such as 400 or 500 do not throw, so they still come back
            // as a response object rather than null.
            try
            {
                // Any exception from the full call returns null. That includes a null body, a
                // missing BaseAddress, a token failure, a network error and cancellation, so the
                // caller cannot tell which one happened.
                return await CreateForDirectDebitWithAccountIdAsync(directDebitWithAccountDetails, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // The inner call has already logged the exception and raised the error event
                // before it rethrew, so nothing is lost by discarding it here.
                return null;
            }
        }

        /// <summary>
        /// Creates a WebForm for a Direct Debit Mandate. You will need to provide the LOA-ID of an existing account in your database.  If you want to pass a user-provided IBAN instead of an existing account, use POST /webForms/directDebitWithIban. Please note that it is not allowed to create more than one active WebForm per context. Therefore, we return an error if you try to create another WebForm for a context that already has an active one. As long as you don't complete, revoke or cancel a WebForm it will count as \&quot;active\&quot; and will prevent you from creating a new one for the same context.
        /// </summary>
        /// <exception cref="ApiException">Thrown when a fail occurs.</exception>
        /// <param name="directDebitWithAccountDetails"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A <see cref="ICreateForDirectDebitWithAccountIdApiResponse"/>.</returns>
        /// <remarks>
        /// Status Codes:<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.201">201 Created</see>: null (<c>ICreateForDirectDebitWithAccountIdApiResponse.IsCreated()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.400">400 Bad Request</see>: Invalid request payload. (<c>ICreateForDirectDebitWithAccountIdApiResponse.IsBadRequest()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.401">401 Unauthorized</see>: Authorization token missing or invalid. (<c>ICreateForDirectDebitWithAccountIdApiResponse.IsUnauthorized()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.403">403 Forbidden</see>: Not allowed to access the resource. (<c>ICreateForDirectDebitWithAccountIdApiResponse.IsForbidden()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.404">404 Not Found</see>: The resource you are looking for can not be found. (<c>ICreateForDirectDebitWithAccountIdApiResponse.IsNotFound()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.422">422 Unprocessable Content</see>: Not allowed according to current object state on server. (<c>ICreateForDirectDebitWithAccountIdApiResponse.IsUnprocessableContent()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.500">500 Internal Server Error</see>: Unknown error happened during request processing. (<c>ICreateForDirectDebitWithAccountIdApiResponse.IsInternalServerError()</c>)<br/>
        /// </remarks>
        public async System.Threading.Tasks.Task<ICreateForDirectDebitWithAccountIdApiResponse> CreateForDirectDebitWithAccountIdAsync(DirectDebitWithAccountDetails directDebitWithAccountDetails, CancellationToken cancellationToken = default)
        {
            // Created outside the try so the catch block can still read its Path, even when the
            // failure happens before the endpoint path is assigned.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation comes before any request object exists, so a null body never fetches
                // a token or touches the network.
                ValidateCreateForDirectDebitWithAccountId(directDebitWithAccountDetails);
                using System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();

                // Only host, port and scheme are copied from BaseAddress. Any path or query in
                // BaseAddress is dropped, and the absolute endpoint path below replaces it. A null
                // BaseAddress throws here and goes through the catch block.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // This must match the path string passed to the response and error handlers below,
                // so that logs and events report the same endpoint.
                uriBuilderLocalVar.Path = "/api/webForms/directDebitWithAccountId";

                // A Stream body is sent as raw bytes without serializing. Any other body is
                // serialized to JSON with the shared options.
                httpRequestMessageLocalVar.Content = (directDebitWithAccountDetails as object is System.IO.Stream stream
                    ? (System.Net.Http.HttpContent) new System.Net.Http.StreamContent(stream)
                    : new System.Net.Http.StringContent(JsonSerializer.Serialize(directDebitWithAccountDetails, _jsonSerializerOptions)));

                // Collects every token attached to this request, so a 429 answer can put each of
                // them into rate limiting.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                // The Uri is read from the builder only after scheme, host, port and path are all
                // set. Reading it earlier would give an incomplete address.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // A token is requested on every call, and the cancellation token also covers the
                // wait for it. If the provider fails, the exception goes through the catch block.
                var tokenLocalVar1 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                // The token writes its own authorization header onto this request message, so it
                // must run before SendAsync.
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, "");


                // StringContent defaults to a text/plain content type, so it is overwritten with
                // application/json. The new header value has no charset parameter.
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[]{ "application/json" });
                // The Content null check guards the header write, because Content.Headers cannot
                // be reached without a content object.
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                // Asks for a JSON response. The response wrappers always parse RawContent as JSON
                // whatever the server returns.
                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[]{ "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                // The method can be set at any point before SendAsync. POST is used for all four
                // creation endpoints.
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                // Captured immediately before sending, so the logged duration leaves out
                // serialization and token retrieval but includes network time and reading the
                // body.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // The response message is disposed when this block ends. The returned wrapper
                // relies on the body already copied into a string, not on the live stream.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    // The whole body is buffered before the response is disposed. Later Created or
                    // error parsing calls read only this string.
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // A fresh logger is made per response from the factory, so parsing errors are
                    // logged under the response type's category.
                    var apiResponseLocalVar = new CreateForDirectDebitWithAccountIdApiResponse(Microsoft.Extensions.Logging.LoggerFactoryExtensions.CreateLogger<CreateForDirectDebitWithAccountIdApiResponse>(LoggerFactory), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/webForms/directDebitWithAccountId", requestedAtLocalVar, _jsonSerializerOptions);

                    // The response is logged before the event fires, so the log entry exists even
                    // if an event handler throws.
                    AfterCreateForDirectDebitWithAccountIdDefaultImplementation(apiResponseLocalVar, directDebitWithAccountDetails);

                    // If a subscriber throws here, the catch block logs it, raises the error event
                    // and rethrows. The rate-limit step below is then skipped.
                    Events.ExecuteOnCreateForDirectDebitWithAccountId(apiResponseLocalVar);

                    // Only status 429 starts rate limiting. Nothing here retries, and every other
                    // status is returned unchanged.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();

                    // The request message is disposed once this method exits. The wrapper was
                    // built while it was still live.
                    return apiResponseLocalVar;
                }
            }
            catch(Exception e)
            {
                // Receives both the fixed path template and the builder's path. The latter still
                // holds no endpoint path if the failure happened before it was assigned.
                OnErrorCreateForDirectDebitWithAccountIdDefaultImplementation(e, "/api/webForms/directDebitWithAccountId", uriBuilderLocalVar.Path, directDebitWithAccountDetails);
                // Error subscribers are notified after logging, and both happen before the
                // rethrow.
                Events.ExecuteOnErrorCreateForDirectDebitWithAccountId(e);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }
        /// <summary>
        /// Validates the required parameters are not null or empty.
        /// </summary>
        /// <param name="paymentWithAccountDetails"></param>
        private void ValidateCreateForPaymentWithAccountId(PaymentWithAccountDetails paymentWithAccountDetails)
        {
            // This runs inside the caller's try block, so a null body is logged and raised through
            // the error event before the ArgumentNullException reaches the caller.
            if (paymentWithAccountDetails == null)
                throw new ArgumentNullException(nameof(paymentWithAccountDetails));
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="paymentWithAccountDetails"></param>
        private void AfterCreateForPaymentWithAccountIdDefaultImplementation(CreateForPaymentWithAccountIdApiResponse apiResponseLocalVar, PaymentWithAccountDetails paymentWithAccountDetails)
        {
            // Logs elapsed seconds between RequestedAt and DownloadedAt, with the status code and
            // path. A body finished 1.5 s after the request started logs 1.5.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="paymentWithAccountDetails"></param>
        private void OnErrorCreateForPaymentWithAccountIdDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, PaymentWithAccountDetails paymentWithAccountDetails)
        {
            // Only the exception is logged. The request body is not written to the log.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Creates a WebForm for a Payment Order. You will need to provide the LOA-ID of an existing account in your database.  If you want to pass a user-provided IBAN instead of an existing account, use POST /webForms/paymentWithIban. Please note that it is not allowed to create more than one active WebForm per context. Therefore, we return an error if you try to create another WebForm for a context that already has an active one. As long as you don't complete, revoke or cancel a WebForm it will count as \&quot;active\&quot; and will prevent you from creating a new one for the same context.
        /// </summary>
        /// <exception cref="ApiException">Thrown when a fail occurs.</exception>
        /// <param name="paymentWithAccountDetails"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A <see cref="ICreateForPaymentWithAccountIdApiResponse?"/> where successful.</returns>
        public async System.Threading.Tasks.Task<ICreateForPaymentWithAccountIdApiResponse?> CreateForPaymentWithAccountIdOrDefaultAsync(PaymentWithAccountDetails paymentWithAccountDetails, CancellationToken cancellationToken = default)
        {
            // Non-success HTTP statuses do not throw, so they still return a response object
            // rather than null.
            try
            {
                // Any exception, cancellation included, turns into a null result. The inner call
                // has already logged it and raised the error event.
                return await CreateForPaymentWithAccountIdAsync(paymentWithAccountDetails, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Creates a WebForm for a Payment Order. You will need to provide the LOA-ID of an existing account in your database.  If you want to pass a user-provided IBAN instead of an existing account, use POST /webForms/paymentWithIban. Please note that it is not allowed to create more than one active WebForm per context. Therefore, we return an error if you try to create another WebForm for a context that already has an active one. As long as you don't complete, revoke or cancel a WebForm it will count as \&quot;active\&quot; and will prevent you from creating a new one for the same context.
        /// </summary>
        /// <exception cref="ApiException">Thrown when a fail occurs.</exception>
        /// <param name="paymentWithAccountDetails"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A <see cref="ICreateForPaymentWithAccountIdApiResponse"/>.</returns>
        /// <remarks>
        /// Status Codes:<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.201">201 Created</see>: null (<c>ICreateForPaymentWithAccountIdApiResponse.IsCreated()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.400">400 Bad Request</see>: Invalid request payload. (<c>ICreateForPaymentWithAccountIdApiResponse.IsBadRequest()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.401">401 Unauthorized</see>: Authorization token missing or invalid. (<c>ICreateForPaymentWithAccountIdApiResponse.IsUnauthorized()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.403">403 Forbidden</see>: Not allowed to access the resource. (<c>ICreateForPaymentWithAccountIdApiResponse.IsForbidden()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.404">404 Not Found</see>: The resource you are looking for can not be found. (<c>ICreateForPaymentWithAccountIdApiResponse.IsNotFound()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.422">422 Unprocessable Content</see>: Not allowed according to current object state on server. (<c>ICreateForPaymentWithAccountIdApiResponse.IsUnprocessableContent()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.500">500 Internal Server Error</see>: Unknown error happened during request processing. (<c>ICreateForPaymentWithAccountIdApiResponse.IsInternalServerError()</c>)<br/>
        /// </remarks>
        public async System.Threading.Tasks.Task<ICreateForPaymentWithAccountIdApiResponse> CreateForPaymentWithAccountIdAsync(PaymentWithAccountDetails paymentWithAccountDetails, CancellationToken cancellationToken = default)
        {
            // Created outside the try so the catch block can read its Path after any failure.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation comes before any request object exists, so a null body never fetches
                // a token or touches the network.
                ValidateCreateForPaymentWithAccountId(paymentWithAccountDetails);
                using System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();

                // Only host, port and scheme come from BaseAddress. Its path and query are
                // replaced by the absolute endpoint path, and a null BaseAddress throws into the
                // catch block.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // This must match the path passed to the response and error handlers so logs and
                // events agree.
                uriBuilderLocalVar.Path = "/api/webForms/paymentWithAccountId";

                // A Stream body is sent as raw bytes. Anything else is serialized to JSON with the
                // shared options.
                httpRequestMessageLocalVar.Content = (paymentWithAccountDetails as object is System.IO.Stream stream
                    ? (System.Net.Http.HttpContent) new System.Net.Http.StreamContent(stream)
                    : new System.Net.Http.StringContent(JsonSerializer.Serialize(paymentWithAccountDetails, _jsonSerializerOptions)));

                // Holds every token used on this request so all of them can be rate-limited on a
                // 429.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                // Read only after all builder parts are set.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // A token is fetched on every call, and the cancellation token covers this wait
                // too.
                var tokenLocalVar1 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                // Must run before SendAsync so the authorization header is on the message.
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, "");


                // Replaces StringContent's default text/plain type with application/json. No
                // charset parameter is added.
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[]{ "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                // Requests JSON, because the wrappers always parse the body as JSON.
                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[]{ "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                // Taken right before sending, so the logged duration leaves out serialization and
                // token time.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // The response is disposed when this block exits. The wrapper keeps only the
                // buffered string.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    // The whole body is buffered here so later parsing calls work after disposal.
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    var apiResponseLocalVar = new CreateForPaymentWithAccountIdApiResponse(Microsoft.Extensions.Logging.LoggerFactoryExtensions.CreateLogger<CreateForPaymentWithAccountIdApiResponse>(LoggerFactory), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/webForms/paymentWithAccountId", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logged before the event, so a throwing subscriber does not suppress the log
                    // line.
                    AfterCreateForPaymentWithAccountIdDefaultImplementation(apiResponseLocalVar, paymentWithAccountDetails);

                    // A throwing subscriber sends control to the catch block, and the rate-limit
                    // step below is skipped.
                    Events.ExecuteOnCreateForPaymentWithAccountId(apiResponseLocalVar);

                    // Only 429 starts rate limiting. Nothing retries here.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();

                    return apiResponseLocalVar;
                }
            }
            catch(Exception e)
            {
                // The builder path may still lack the endpoint path if the failure came early. The
                // template argument is always the fixed endpoint.
                OnErrorCreateForPaymentWithAccountIdDefaultImplementation(e, "/api/webForms/paymentWithAccountId", uriBuilderLocalVar.Path, paymentWithAccountDetails);
                Events.ExecuteOnErrorCreateForPaymentWithAccountId(e);
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
        /// <summary>
        /// Validates the required parameters are not null or empty.
        /// </summary>
        /// <param name="standalonePaymentDetails"></param>
        private void ValidateCreateForStandalonePayment(StandalonePaymentDetails standalonePaymentDetails)
        {
            // This runs inside the caller's try block, so a null body is logged and raised as an
            // error event before it propagates.
            if (standalonePaymentDetails == null)
                throw new ArgumentNullException(nameof(standalonePaymentDetails));
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="standalonePaymentDetails"></param>
        private void AfterCreateForStandalonePaymentDefaultImplementation(CreateForStandalonePaymentApiResponse apiResponseLocalVar, StandalonePaymentDetails standalonePaymentDetails)
        {
            // Logs elapsed seconds between RequestedAt and DownloadedAt, with the status and path.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="standalonePaymentDetails"></param>
        private void OnErrorCreateForStandalonePaymentDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, StandalonePaymentDetails standalonePaymentDetails)
        {
            // Only the exception is logged. The payment details are not written to the log.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Set up a WebForm for Standalone Payment (Einmal-Überweisung). You will need to provide the LOA-ID of an existing account in your database. If you want to pass a user-provided IBAN instead of an existing account, use POST /webForms/standalonePaymentWithIban. Please note that it is not allowed to create more than one active WebForm per context. Therefore, we return an error if you try to create another WebForm for a context that already has an active one. As long as you don&#39;t complete, revoke or cancel a WebForm it will count as &quot;active&quot; and will prevent you from creating a new one for the same context.
        /// </summary>
        /// <exception cref="ApiException">Thrown when a fail occurs.</exception>
        /// <param name="standalonePaymentDetails"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A <see cref="ICreateForStandalonePaymentApiResponse?"/> where successful.</returns>
        public async System.Threading.Tasks.Task<ICreateForStandalonePaymentApiResponse?> CreateForStandalonePaymentOrDefaultAsync(StandalonePaymentDetails standalonePaymentDetails, CancellationToken cancellationToken = default)
        {
            // HTTP error statuses still return a response object. Only thrown exceptions become
            // null.
            try
            {
                // Any exception, cancellation included, is swallowed into null after the inner
                // call has logged it and raised the error event.
                return await CreateForStandalonePaymentAsync(standalonePaymentDetails, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Set up a WebForm for Standalone Payment (Einmal-Überweisung). You will need to provide the LOA-ID of an existing account in your database. If you want to pass a user-provided IBAN instead of an existing account, use POST /webForms/standalonePaymentWithIban. Please note that it is not allowed to create more than one active WebForm per context. Therefore, we return an error if you try to create another WebForm for a context that already has an active one. As long as you don&#39;t complete, revoke or cancel a WebForm it will count as &quot;active&quot; and will prevent you from creating a new one for the same context.
        /// </summary>
        /// <exception cref="ApiException">Thrown when a fail occurs.</exception>
        /// <param name="standalonePaymentDetails"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A <see cref="ICreateForStandalonePaymentApiResponse"/>.</returns>
        /// <remarks>
        /// Status Codes:<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.201">201 Created</see>: null (<c>ICreateForStandalonePaymentApiResponse.IsCreated()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.400">400 Bad Request</see>: Invalid request payload. (<c>ICreateForStandalonePaymentApiResponse.IsBadRequest()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.401">401 Unauthorized</see>: Authorization token missing or invalid. (<c>ICreateForStandalonePaymentApiResponse.IsUnauthorized()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.403">403 Forbidden</see>: Not allowed to access the resource. (<c>ICreateForStandalonePaymentApiResponse.IsForbidden()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.404">404 Not Found</see>: The resource you are looking for can not be found. (<c>ICreateForStandalonePaymentApiResponse.IsNotFound()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.422">422 Unprocessable Content</see>: Not allowed according to current object state on server. (<c>ICreateForStandalonePaymentApiResponse.IsUnprocessableContent()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.500">500 Internal Server Error</see>: Unknown error happened during request processing. (<c>ICreateForStandalonePaymentApiResponse.IsInternalServerError()</c>)<br/>
        /// </remarks>
        public async System.Threading.Tasks.Task<ICreateForStandalonePaymentApiResponse> CreateForStandalonePaymentAsync(StandalonePaymentDetails standalonePaymentDetails, CancellationToken cancellationToken = default)
        {
            // Created outside the try so the catch block can read its Path after any failure.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation comes before any request object exists, so a null body never fetches
                // a token or touches the network.
                ValidateCreateForStandalonePayment(standalonePaymentDetails);
                using System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();

                // Only host, port and scheme come from BaseAddress. Its path is replaced, and a
                // null BaseAddress throws into the catch block.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // This must match the path passed to the response and error handlers.
                uriBuilderLocalVar.Path = "/api/webForms/standalonePayment";

                // A Stream body is sent as raw bytes. Anything else is serialized to JSON with the
                // shared options.
                httpRequestMessageLocalVar.Content = (standalonePaymentDetails as object is System.IO.Stream stream
                    ? (System.Net.Http.HttpContent) new System.Net.Http.StreamContent(stream)
                    : new System.Net.Http.StringContent(JsonSerializer.Serialize(standalonePaymentDetails, _jsonSerializerOptions)));

                // Collects the tokens used so a 429 can rate-limit each one.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                // Read only after all builder parts are set.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // A token is fetched per call, and this wait is cancellable.
                var tokenLocalVar1 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                // Must run before SendAsync so the header is present on the message.
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, "");


                // Replaces StringContent's default text/plain type with application/json, without
                // a charset parameter.
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[]{ "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                // Requests JSON to match how the wrappers parse the body.
                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[]{ "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                // Taken right before sending, so the logged duration leaves out serialization and
                // token time.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // The response is disposed on exit. The wrapper relies only on the buffered body.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    // Buffers the whole body before disposal so later parsing works.
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    var apiResponseLocalVar = new CreateForStandalonePaymentApiResponse(Microsoft.Extensions.Logging.LoggerFactoryExtensions.CreateLogger<CreateForStandalonePaymentApiResponse>(LoggerFactory), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/webForms/standalonePayment", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logged before the event, so a throwing subscriber cannot suppress the log
                    // line.
                    AfterCreateForStandalonePaymentDefaultImplementation(apiResponseLocalVar, standalonePaymentDetails);

                    // A throwing subscriber lands in the catch block and skips the rate-limit
                    // step.
                    Events.ExecuteOnCreateForStandalonePayment(apiResponseLocalVar);

                    // Only 429 starts rate limiting. Nothing retries here.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();

                    return apiResponseLocalVar;
                }
            }
            catch(Exception e)
            {
                // Error handlers get the fixed endpoint template plus the builder's current path.
                OnErrorCreateForStandalonePaymentDefaultImplementation(e, "/api/webForms/standalonePayment", uriBuilderLocalVar.Path, standalonePaymentDetails);
                Events.ExecuteOnErrorCreateForStandalonePayment(e);
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
        /// <summary>
        /// Validates the required parameters are not null or empty.
        /// </summary>
        /// <param name="standingOrderDetails"></param>
        private void ValidateCreateForStandingOrder(StandingOrderDetails standingOrderDetails)
        {
            // This runs inside the caller's try block, so a null body is logged and raised as an
            // error event before it propagates.
            if (standingOrderDetails == null)
                throw new ArgumentNullException(nameof(standingOrderDetails));
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="standingOrderDetails"></param>
        private void AfterCreateForStandingOrderDefaultImplementation(CreateForStandingOrderApiResponse apiResponseLocalVar, StandingOrderDetails standingOrderDetails)
        {
            // Logs elapsed seconds between RequestedAt and DownloadedAt, with the status and path.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="standingOrderDetails"></param>
        private void OnErrorCreateForStandingOrderDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, StandingOrderDetails standingOrderDetails)
        {
            // Only the exception is logged. The standing order details are not written to the log.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Set up a WebForm for a Standing Order. You will need to provide the LOA-ID of an existing account in your database. If you want to pass a user-provided IBAN instead of an existing account, use POST /webForms/directDebitWithIban. Please note that it is not allowed to create more than one active WebForm per context. Therefore, we return an error if you try to create another WebForm for a context that already has an active one. As long as you don&#39;t complete, revoke or cancel a WebForm it will count as &quot;active&quot; and will prevent you from creating a new one for the same context.
        /// </summary>
        /// <exception cref="ApiException">Thrown when a fail occurs.</exception>
        /// <param name="standingOrderDetails"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A <see cref="ICreateForStandingOrderApiResponse?"/> where successful.</returns>
        public async System.Threading.Tasks.Task<ICreateForStandingOrderApiResponse?> CreateForStandingOrderOrDefaultAsync(StandingOrderDetails standingOrderDetails, CancellationToken cancellationToken = default)
        {
            // HTTP error statuses still return a response object. Only thrown exceptions become
            // null.
            try
            {
                // Any exception, cancellation included, becomes null after the inner call has
                // logged it and raised the error event.
                return await CreateForStandingOrderAsync(standingOrderDetails, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Set up a WebForm for a Standing Order. You will need to provide the LOA-ID of an existing account in your database. If you want to pass a user-provided IBAN instead of an existing account, use POST /webForms/directDebitWithIban. Please note that it is not allowed to create more than one active WebForm per context. Therefore, we return an error if you try to create another WebForm for a context that already has an active one. As long as you don&#39;t complete, revoke or cancel a WebForm it will count as &quot;active&quot; and will prevent you from creating a new one for the same context.
        /// </summary>
        /// <exception cref="ApiException">Thrown when a fail occurs.</exception>
        /// <param name="standingOrderDetails"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A <see cref="ICreateForStandingOrderApiResponse"/>.</returns>
        /// <remarks>
        /// Status Codes:<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.201">201 Created</see>: null (<c>ICreateForStandingOrderApiResponse.IsCreated()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.400">400 Bad Request</see>: Invalid request payload. (<c>ICreateForStandingOrderApiResponse.IsBadRequest()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.401">401 Unauthorized</see>: Authorization token missing or invalid. (<c>ICreateForStandingOrderApiResponse.IsUnauthorized()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.403">403 Forbidden</see>: Not allowed to access the resource. (<c>ICreateForStandingOrderApiResponse.IsForbidden()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.404">404 Not Found</see>: The resource you are looking for can not be found. (<c>ICreateForStandingOrderApiResponse.IsNotFound()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.422">422 Unprocessable Content</see>: Not allowed according to current object state on server. (<c>ICreateForStandingOrderApiResponse.IsUnprocessableContent()</c>)<br/>
        ///   <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.500">500 Internal Server Error</see>: Unknown error happened during request processing. (<c>ICreateForStandingOrderApiResponse.IsInternalServerError()</c>)<br/>
        /// </remarks>
        public async System.Threading.Tasks.Task<ICreateForStandingOrderApiResponse> CreateForStandingOrderAsync(StandingOrderDetails standingOrderDetails, CancellationToken cancellationToken = default)
        {
            // Created outside the try so the catch block can read its Path after any failure.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation comes before any request object exists, so a null body never fetches
                // a token or touches the network.
                ValidateCreateForStandingOrder(standingOrderDetails);
                using System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();

                // Only host, port and scheme come from BaseAddress. Its path is replaced, and a
                // null BaseAddress throws into the catch block.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // This must match the path passed to the response and error handlers.
                uriBuilderLocalVar.Path = "/api/webForms/standingOrder";

                // A Stream body is sent as raw bytes. Anything else is serialized to JSON with the
                // shared options.
                httpRequestMessageLocalVar.Content = (standingOrderDetails as object is System.IO.Stream stream
                    ? (System.Net.Http.HttpContent) new System.Net.Http.StreamContent(stream)
                    : new System.Net.Http.StringContent(JsonSerializer.Serialize(standingOrderDetails, _jsonSerializerOptions)));

                // Collects the tokens used so a 429 can rate-limit each one.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                // Read only after all builder parts are set.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // A token is fetched per call, and this wait is cancellable.
                var tokenLocalVar1 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar1);
                // Must run before SendAsync so the header is present on the message.
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, "");


                // Replaces StringContent's default text/plain type with application/json, without
                // a charset parameter.
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[]{ "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                // Requests JSON to match how the wrappers parse the body.
                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[]{ "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                // Taken right before sending, so the logged duration leaves out serialization and
                // token time.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // The response is disposed on exit. The wrapper relies only on the buffered body.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    // Buffers the whole body before disposal so later parsing works.
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    var apiResponseLocalVar = new CreateForStandingOrderApiResponse(Microsoft.Extensions.Logging.LoggerFactoryExtensions.CreateLogger<CreateForStandingOrderApiResponse>(LoggerFactory), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/webForms/standingOrder", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logged before the event, so a throwing subscriber cannot suppress the log
                    // line.
                    AfterCreateForStandingOrderDefaultImplementation(apiResponseLocalVar, standingOrderDetails);

                    // A throwing subscriber lands in the catch block and skips the rate-limit
                    // step.
                    Events.ExecuteOnCreateForStandingOrder(apiResponseLocalVar);

                    // Only 429 starts rate limiting. Nothing retries here.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();

                    return apiResponseLocalVar;
                }
            }
            catch(Exception e)
            {
                // Error handlers get the fixed endpoint template plus the builder's current path.
                OnErrorCreateForStandingOrderDefaultImplementation(e, "/api/webForms/standingOrder", uriBuilderLocalVar.Path, standingOrderDetails);
                Events.ExecuteOnErrorCreateForStandingOrder(e);
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
        /// <inheritdoc cref="ICreateForDirectDebitWithAccountIdApiResponse" />
        public class CreateForDirectDebitWithAccountIdApiResponse : ApiResponse, ICreateForDirectDebitWithAccountIdApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CreateForDirectDebitWithAccountIdApiResponse> Logger { get; }

            /// <summary>
            /// Construct the response using an HttpResponseMessage.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CreateForDirectDebitWithAccountIdApiResponse(Microsoft.Extensions.Logging.ILogger<CreateForDirectDebitWithAccountIdApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Every parsing accessor below works from RawContent alone, so this wrapper stays
                // usable after the HTTP response has been disposed.
                Logger = logger;
            }

            /// <inheritdoc cref="IsCreated" />
            public bool IsCreated => HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.201">201 Created</see>.
            /// </summary>
            /// <returns>Returns the <see cref="WebForm?"/>, otherwise null.</returns>
            public WebForm? Created()
            {
                // A different status gives null without parsing, so a null result alone does not
                // mean the body was empty.
                if (!IsCreated)
                    return null;

                // A malformed body throws JsonException, and a null RawContent throws
                // ArgumentNullException. A body of the JSON literal null returns null.
                return JsonSerializer.Deserialize<WebForm>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="Created"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryCreated([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out WebForm? result)
            {
                // Cleared first so result is null on every path that does not finish parsing.
                result = null;

                try
                {
                    result = Created();
                }
                catch (Exception e)
                {
                    // A parse failure is logged and swallowed, and false is returned.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Created);
                }


                // False covers three cases: a different status, a failed parse, and a body that is
                // JSON null.
                return result != null;
            }

            /// <inheritdoc cref="IsBadRequest" />
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.400">400 Bad Request</see>.
            /// </summary>
            /// <returns>Returns the <see cref="ValidationError?"/>, otherwise null.</returns>
            public ValidationError? BadRequest()
            {
                // A different status gives null without parsing. A 400 body is read as a
                // ValidationError, unlike the other error statuses.
                if (!IsBadRequest)
                    return null;

                // A malformed body throws JsonException here. Only the Try variant catches it.
                return JsonSerializer.Deserialize<ValidationError>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="BadRequest"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ValidationError? result)
            {
                // Cleared first so result is null on every failure path.
                result = null;

                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    // A parse failure is logged with the status and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }


                // False for a different status, a failed parse, or a JSON null body.
                return result != null;
            }

            /// <inheritdoc cref="IsUnauthorized" />
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.401">401 Unauthorized</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? Unauthorized()
            {
                // A different status gives null without parsing.
                if (!IsUnauthorized)
                    return null;

                // A malformed body throws here. Only the Try variant catches it.
                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="Unauthorized"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
            {
                result = null;

                try
                {
                    // Any exception from parsing is logged and turned into false.
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // The status passed here only labels the log entry.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }


                // False for a different status, a failed parse, or a JSON null body.
                return result != null;
            }

            /// <inheritdoc cref="IsForbidden" />
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.403">403 Forbidden</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? Forbidden()
            {
                // A different status gives null without parsing.
                if (!IsForbidden)
                    return null;

                // A malformed body throws here. Only the Try variant catches it.
                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="Forbidden"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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


                // False for a different status, a failed parse, or a JSON null body.
                return result != null;
            }

            /// <inheritdoc cref="IsNotFound" />
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.404">404 Not Found</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? NotFound()
            {
                // A different status gives null without parsing.
                if (!IsNotFound)
                    return null;

                // A malformed body throws here. Only the Try variant catches it.
                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="NotFound"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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


                // False for a different status, a failed parse, or a JSON null body.
                return result != null;
            }

            /// <inheritdoc cref="IsUnprocessableContent" />
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.422">422 Unprocessable Content</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? UnprocessableContent()
            {
                // A different status gives null without parsing.
                if (!IsUnprocessableContent)
                    return null;

                // A malformed body throws here. Only the Try variant catches it.
                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="UnprocessableContent"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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


                // False for a different status, a failed parse, or a JSON null body.
                return result != null;
            }

            /// <inheritdoc cref="IsInternalServerError" />
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.500">500 Internal Server Error</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? InternalServerError()
            {
                // A different status gives null without parsing.
                if (!IsInternalServerError)
                    return null;

                // A malformed body throws here. Only the Try variant catches it.
                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="InternalServerError"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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


                // False for a different status, a failed parse, or a JSON null body.
                return result != null;
            }

            /// <summary>
            /// Shared by every Try method in this wrapper. It logs through the per-response logger,
            /// not the API class logger.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The status is passed as a structured placeholder, so log sinks can filter on it.
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }


        /// <inheritdoc cref="ICreateForPaymentWithAccountIdApiResponse" />
        public class CreateForPaymentWithAccountIdApiResponse : ApiResponse, ICreateForPaymentWithAccountIdApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CreateForPaymentWithAccountIdApiResponse> Logger { get; }

            /// <summary>
            /// Construct the response using an HttpResponseMessage.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CreateForPaymentWithAccountIdApiResponse(Microsoft.Extensions.Logging.ILogger<CreateForPaymentWithAccountIdApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Every accessor below parses RawContent alone, so the wrapper works after the
                // HTTP response is disposed.
                Logger = logger;
            }

            /// <inheritdoc cref="IsCreated" />
            public bool IsCreated => HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.201">201 Created</see>.
            /// </summary>
            /// <returns>Returns the <see cref="WebForm?"/>, otherwise null.</returns>
            public WebForm? Created()
            {
                // A different status gives null without parsing.
                if (!IsCreated)
                    return null;

                // A malformed body throws JsonException, and a null RawContent throws
                // ArgumentNullException.
                return JsonSerializer.Deserialize<WebForm>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="Created"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryCreated([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out WebForm? result)
            {
                result = null;

                try
                {
                    result = Created();
                }
                catch (Exception e)
                {
                    // A parse failure is logged and swallowed, and false is returned.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Created);
                }


                // False for a different status, a failed parse, or a JSON null body.
                return result != null;
            }

            /// <inheritdoc cref="IsBadRequest" />
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.400">400 Bad Request</see>.
            /// </summary>
            /// <returns>Returns the <see cref="ValidationError?"/>, otherwise null.</returns>
            public ValidationError? BadRequest()
            {
                // A 400 body is read as a ValidationError, unlike the other error statuses.
                if (!IsBadRequest)
                    return null;

                // A malformed body throws here. Only the Try variant catches it.
                return JsonSerializer.Deserialize<ValidationError>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="BadRequest"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ValidationError? result)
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

            /// <inheritdoc cref="IsUnauthorized" />
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.401">401 Unauthorized</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="Unauthorized"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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

            /// <inheritdoc cref="IsForbidden" />
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.403">403 Forbidden</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="Forbidden"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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

            /// <inheritdoc cref="IsNotFound" />
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.404">404 Not Found</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="NotFound"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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

            /// <inheritdoc cref="IsUnprocessableContent" />
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.422">422 Unprocessable Content</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="UnprocessableContent"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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

            /// <inheritdoc cref="IsInternalServerError" />
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.500">500 Internal Server Error</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="InternalServerError"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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
            /// Shared by every Try method in this wrapper and logs through the per-response logger.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }


        /// <inheritdoc cref="ICreateForStandalonePaymentApiResponse" />
        public class CreateForStandalonePaymentApiResponse : ApiResponse, ICreateForStandalonePaymentApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CreateForStandalonePaymentApiResponse> Logger { get; }

            /// <summary>
            /// Construct the response using an HttpResponseMessage.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CreateForStandalonePaymentApiResponse(Microsoft.Extensions.Logging.ILogger<CreateForStandalonePaymentApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Every accessor below parses RawContent alone, so the wrapper works after the
                // HTTP response is disposed.
                Logger = logger;
            }

            /// <inheritdoc cref="IsCreated" />
            public bool IsCreated => HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.201">201 Created</see>.
            /// </summary>
            /// <returns>Returns the <see cref="WebForm?"/>, otherwise null.</returns>
            public WebForm? Created()
            {
                // A different status gives null without parsing.
                if (!IsCreated)
                    return null;

                // A malformed body throws JsonException, and a null RawContent throws
                // ArgumentNullException.
                return JsonSerializer.Deserialize<WebForm>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="Created"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryCreated([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out WebForm? result)
            {
                result = null;

                try
                {
                    result = Created();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Created);
                }


                // False for a different status, a failed parse, or a JSON null body.
                return result != null;
            }

            /// <inheritdoc cref="IsBadRequest" />
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.400">400 Bad Request</see>.
            /// </summary>
            /// <returns>Returns the <see cref="ValidationError?"/>, otherwise null.</returns>
            public ValidationError? BadRequest()
            {
                // A 400 body is read as a ValidationError, unlike the other error statuses.
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ValidationError>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="BadRequest"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ValidationError? result)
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

            /// <inheritdoc cref="IsUnauthorized" />
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.401">401 Unauthorized</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="Unauthorized"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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

            /// <inheritdoc cref="IsForbidden" />
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.403">403 Forbidden</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="Forbidden"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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

            /// <inheritdoc cref="IsNotFound" />
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.404">404 Not Found</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="NotFound"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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

            /// <inheritdoc cref="IsUnprocessableContent" />
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.422">422 Unprocessable Content</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="UnprocessableContent"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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

            /// <inheritdoc cref="IsInternalServerError" />
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.500">500 Internal Server Error</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="InternalServerError"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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
            /// Shared by every Try method in this wrapper and logs through the per-response logger.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }


        /// <inheritdoc cref="ICreateForStandingOrderApiResponse" />
        public class CreateForStandingOrderApiResponse : ApiResponse, ICreateForStandingOrderApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CreateForStandingOrderApiResponse> Logger { get; }

            /// <summary>
            /// Construct the response using an HttpResponseMessage.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CreateForStandingOrderApiResponse(Microsoft.Extensions.Logging.ILogger<CreateForStandingOrderApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Every accessor below parses RawContent alone, so the wrapper works after the
                // HTTP response is disposed.
                Logger = logger;
            }

            /// <inheritdoc cref="IsCreated" />
            public bool IsCreated => HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.201">201 Created</see>.
            /// </summary>
            /// <returns>Returns the <see cref="WebForm?"/>, otherwise null.</returns>
            public WebForm? Created()
            {
                // A different status gives null without parsing.
                if (!IsCreated)
                    return null;

                // A malformed body throws JsonException, and a null RawContent throws
                // ArgumentNullException.
                return JsonSerializer.Deserialize<WebForm>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="Created"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryCreated([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out WebForm? result)
            {
                result = null;

                try
                {
                    result = Created();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Created);
                }


                // False for a different status, a failed parse, or a JSON null body.
                return result != null;
            }

            /// <inheritdoc cref="IsBadRequest" />
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.400">400 Bad Request</see>.
            /// </summary>
            /// <returns>Returns the <see cref="ValidationError?"/>, otherwise null.</returns>
            public ValidationError? BadRequest()
            {
                // A 400 body is read as a ValidationError, unlike the other error statuses.
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ValidationError>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="BadRequest"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ValidationError? result)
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

            /// <inheritdoc cref="IsUnauthorized" />
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.401">401 Unauthorized</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="Unauthorized"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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

            /// <inheritdoc cref="IsForbidden" />
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.403">403 Forbidden</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="Forbidden"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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

            /// <inheritdoc cref="IsNotFound" />
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.404">404 Not Found</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="NotFound"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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

            /// <inheritdoc cref="IsUnprocessableContent" />
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.422">422 Unprocessable Content</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="UnprocessableContent"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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

            /// <inheritdoc cref="IsInternalServerError" />
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Trys to parse the response if the status code is <see href="https://datatracker.ietf.org/doc/html/rfc9110#status.500">500 Internal Server Error</see>.
            /// </summary>
            /// <returns>Returns the <see cref="Error?"/>, otherwise null.</returns>
            public Error? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <inheritdoc cref="InternalServerError"/>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Error? result)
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
            /// Shared by every Try method in this wrapper and logs through the per-response logger.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    
    }
}
