using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Mime;
using System.Text.Json;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

using Microsoft.Extensions.Logging;

using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class TransactionsApi : ITransactionsApi, IApi
    {
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<TransactionsApi> Logger { get; }

        /// <summary>
        /// The http client
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// The events for <see cref="TransactionsApi"/>
        /// </summary>
        public TransactionsApiEvents Events { get; }

        /// <summary>
        /// The token provider
        /// </summary>
        public TokenProvider<OAuthToken> OauthTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransactionsApi"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="loggerFactory"></param>
        /// <param name="httpClient">An instance of <see cref="HttpClient"/></param>
        /// <param name="jsonSerializerOptionsProvider"></param>
        /// <param name="transactionsApiEvents">Events created for <see cref="TransactionsApi"/></param>
        /// <param name="oauthTokenProvider">The token provider</param>
        public TransactionsApi(ILogger<TransactionsApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, TransactionsApiEvents transactionsApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
        {
            // The same serializer options are used to write request bodies and are handed to each
            // response for reading bodies, so both sides agree on naming and formats.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // The stored logger is created from the factory; the logger argument is not assigned.
            Logger = LoggerFactory.CreateLogger<TransactionsApi>();
            HttpClient = httpClient;
            Events = transactionsApiEvents;
            OauthTokenProvider = oauthTokenProvider;
        }
        private void ValidateDeleteAllTransactions(Option<List<long>?> accountIds, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            // An Option that is unset is allowed, but one that is set to null is rejected, so an
            // explicitly passed null never reaches the query or the headers.
            if (accountIds.IsSet && accountIds.Value == null)
                throw new ArgumentNullException(nameof(accountIds));

            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        private void AfterDeleteAllTransactionsDefaultImplementation(IDeleteAllTransactionsApiResponse apiResponseLocalVar, Option<DateOnly> maxDeletionDate, Option<DateOnly> minImportDate, Option<List<long>?> accountIds, Option<bool> safeMode, Option<bool> rememberDeletion, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            // The elapsed value is DownloadedAt minus RequestedAt in seconds, e.g. 0.25 for a call
            // that took a quarter of a second.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorDeleteAllTransactionsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<DateOnly> maxDeletionDate, Option<DateOnly> minImportDate, Option<List<long>?> accountIds, Option<bool> safeMode, Option<bool> rememberDeletion, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            // Only logs; rethrowing is left to the caller of this hook.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// Remove all transactions from zaldaTec&#39;s database.
        /// </summary>
        /// <remarks>
        /// Remove all transactions from zaldaTec&#39;s database.
        /// </remarks>
        /// <param name="maxDeletionDate">Deletes all transactions of all accounts that were last imported before this date (import date is always shown in user&#39;s time zone, i.e. deletion is performed in user&#39;s time zone as well)</param>
        /// <param name="minImportDate">Deletes all transactions of all accounts that were imported after this date (import date is always shown in user&#39;s time zone, i.e. deletion is performed in user&#39;s time zone as well)</param>
        /// <param name="accountIds">Only transactions of the given accounts are deleted</param>
        /// <param name="safeMode">If this is set to true, two things will happen: First, no transactions will be deleted if any of the accounts targeted by this current transaction deletion contains 0 transactions (i.e. the operation will fail as soon as there is an account with 0 transactions). Second, no transactions will be deleted if any of the bank connections that contain the accounts targeted by this current transaction deletion is in REDIRECTED or FIX_IN_PROGRESS interface status.  Default value is true. (optional, default to true)</param>
        /// <param name="rememberDeletion">If set to true (default), then this transaction deletion will be remembered, so that in the future (if a user imports transactions again) the transactions matching the filter criteria of this deletion task will be immediately deleted again after import.  If set to false, the transaction deletion won&#39;t be remembered, i.e. if a user happens to import transactions, those transactions won&#39;t be deleted. (optional, default to true)</param>
        /// <param name="xHTTPMethodOverride">X-HTTP-Method-Override header for tunneling. (optional)</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IDeleteAllTransactionsApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IDeleteAllTransactionsApiResponse?> DeleteAllTransactionsOrDefaultAsync(Option<DateOnly> maxDeletionDate = default, Option<DateOnly> minImportDate = default, Option<List<long>?> accountIds = default, Option<bool> safeMode = default, Option<bool> rememberDeletion = default, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Any failure, including validation errors and cancellation, becomes null here;
                // the inner method has already logged it and raised the error event before this
                // catch swallows it.
                return await DeleteAllTransactionsAsync(maxDeletionDate, minImportDate, accountIds, safeMode, rememberDeletion, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Suppress the exception and return null.
                return null;
            }
        }

        /// <summary> 
        /// Remove all transactions from zaldaTec&#39;s database.
        /// </summary>
        /// <remarks>
        /// Remove all transactions from zaldaTec&#39;s database.
        /// </remarks>
        /// <param name="maxDeletionDate">Deletes all transactions of all accounts that were last imported before this date (import date is always shown in user&#39;s time zone, i.e. deletion is performed in user&#39;s time zone as well)</param>
        /// <param name="minImportDate">Deletes all transactions of all accounts that were imported after this date (import date is always shown in user&#39;s time zone, i.e. deletion is performed in user&#39;s time zone as well)</param>
        /// <param name="accountIds">Only transactions of the given accounts are deleted</param>
        /// <param name="safeMode">If this is set to true, two things will happen: First, no transactions will be deleted if any of the accounts targeted by this current transaction deletion contains 0 transactions (i.e. the operation will fail as soon as there is an account with 0 transactions). Second, no transactions will be deleted if any of the bank connections that contain the accounts targeted by this current transaction deletion is in REDIRECTED or FIX_IN_PROGRESS interface status.  Default value is true. (optional, default to true)</param>
        /// <param name="rememberDeletion">If set to true (default), then this transaction deletion will be remembered, so that in the future (if a user imports transactions again) the transactions matching the filter criteria of this deletion task will be immediately deleted again after import.  If set to false, the transaction deletion won&#39;t be remembered, i.e. if a user happens to import transactions, those transactions won&#39;t be deleted. (optional, default to true)</param>
        /// <param name="xHTTPMethodOverride">X-HTTP-Method-Override header for tunneling. (optional)</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IDeleteAllTransactionsApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IDeleteAllTransactionsApiResponse> DeleteAllTransactionsAsync(Option<DateOnly> maxDeletionDate = default, Option<DateOnly> minImportDate = default, Option<List<long>?> accountIds = default, Option<bool> safeMode = default, Option<bool> rememberDeletion = default, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            // The builder is created outside the try so the catch block can still report its Path;
            // if validation throws first, Path still holds the UriBuilder default.
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateDeleteAllTransactions(accountIds, xHTTPMethodOverride, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/transactions";

                    // ParseQueryString on an empty string returns a collection whose ToString
                    // produces a URL-encoded query; a plain NameValueCollection would not
                    // serialize that way.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    if (maxDeletionDate.IsSet)
                        parseQueryStringLocalVar["maxDeletionDate"] = ClientUtils.ParameterToString(maxDeletionDate.Value, "o");

                    if (minImportDate.IsSet)
                        parseQueryStringLocalVar["minImportDate"] = ClientUtils.ParameterToString(minImportDate.Value, "o");

                    if (accountIds.IsSet)
                        parseQueryStringLocalVar["accountIds"] = ClientUtils.ParameterToString(accountIds.Value, "o");

                    if (safeMode.IsSet)
                        parseQueryStringLocalVar["safeMode"] = ClientUtils.ParameterToString(safeMode.Value, "o");

                    if (rememberDeletion.IsSet)
                        parseQueryStringLocalVar["rememberDeletion"] = ClientUtils.ParameterToString(rememberDeletion.Value, "o");

                    // The query is assigned once, after all parameters are collected; a parameter
                    // added later would not appear in the URI.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // The override header is added only when set; validation has already rejected
                    // a set-but-null value.
                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value, "o"));
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    var tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is fixed on the request before the tokens are applied, so token
                    // handling sees the final address.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is awaited with the caller's cancellation token, so cancelling
                    // here aborts the call before anything is sent.
                    var tokenBaseLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    var tokenBaseLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar2);
                    tokenBaseLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // DELETE with its filters in the query string; there is no request body on
                    // this call.
                    httpRequestMessageLocalVar.Method = new HttpMethod("DELETE");
                    // The timestamp is taken just before sending, so the logged duration covers
                    // the network call and the body read.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    // The response message is disposed when this block ends, so anything that
                    // needs the body must use RawContent rather than the stream.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read into a string while the response is still undisposed,
                        // because the response object keeps only this text for later
                        // deserialization.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new DeleteAllTransactionsApiResponse(LoggerFactory.CreateLogger<DeleteAllTransactionsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/transactions", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterDeleteAllTransactionsDefaultImplementation(apiResponseLocalVar, maxDeletionDate, minImportDate, accountIds, safeMode, rememberDeletion, xHTTPMethodOverride, xRequestId);

                        // Subscribers are notified after logging and before rate-limit marking,
                        // and they receive every status code, not only success.
                        Events.ExecuteOnDeleteAllTransactions(apiResponseLocalVar);

                        // A 429 is not thrown; every token attached to this request is put into
                        // its rate-limit state, and the response is still returned so the caller
                        // can inspect it.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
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
                // The path passed here is the one actually built, with the id already substituted,
                // next to the template, so logs show which resource failed.
                OnErrorDeleteAllTransactionsDefaultImplementation(e, "/api/v2/transactions", uriBuilderLocalVar.Path, maxDeletionDate, minImportDate, accountIds, safeMode, rememberDeletion, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorDeleteAllTransactions(e);
                // Bare throw keeps the original stack trace after logging and events have run.
                throw;
            }
        }

        private void ValidateDeleteTransaction(Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        private void AfterDeleteTransactionDefaultImplementation(IDeleteTransactionApiResponse apiResponseLocalVar, long id, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorDeleteTransactionDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// Delete a single transaction
        /// </summary>
        /// <remarks>
        /// Delete a single transaction
        /// </remarks>
        /// <param name="id">Identifies the transaction to be deleted.</param>
        /// <param name="xHTTPMethodOverride">X-HTTP-Method-Override header for tunneling. (optional)</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IDeleteTransactionApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IDeleteTransactionApiResponse?> DeleteTransactionOrDefaultAsync(long id, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                return await DeleteTransactionAsync(id, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Suppress the exception and return null.
                return null;
            }
        }

        /// <summary> 
        /// Delete a single transaction
        /// </summary>
        /// <remarks>
        /// Delete a single transaction
        /// </remarks>
        /// <param name="id">Identifies the transaction to be deleted.</param>
        /// <param name="xHTTPMethodOverride">X-HTTP-Method-Override header for tunneling. (optional)</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IDeleteTransactionApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IDeleteTransactionApiResponse> DeleteTransactionAsync(long id, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateDeleteTransaction(xHTTPMethodOverride, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/transactions/{id}";
                    // The Path setter stores the braces escaped, so the placeholder is matched as
                    // %7Bid%7D rather than {id}; id 42 turns "/api/v2/transactions/{id}" into
                    // "/api/v2/transactions/42".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value, "o"));
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    var tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var tokenBaseLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    var tokenBaseLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar2);
                    tokenBaseLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("DELETE");
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new DeleteTransactionApiResponse(LoggerFactory.CreateLogger<DeleteTransactionApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/transactions/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterDeleteTransactionDefaultImplementation(apiResponseLocalVar, id, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnDeleteTransaction(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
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
                OnErrorDeleteTransactionDefaultImplementation(e, "/api/v2/transactions/{id}", uriBuilderLocalVar.Path, id, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorDeleteTransaction(e);
                throw;
            }
        }

        private void ValidateEditMultipleTransactions(UpdateMultipleTransactionsParams updateMultipleTransactionsParams, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            // The params object is required and checked without an IsSet test; a null would
            // otherwise be serialized as a JSON null body.
            if (updateMultipleTransactionsParams == null)
                throw new ArgumentNullException(nameof(updateMultipleTransactionsParams));

            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        private void AfterEditMultipleTransactionsDefaultImplementation(IEditMultipleTransactionsApiResponse apiResponseLocalVar, UpdateMultipleTransactionsParams updateMultipleTransactionsParams, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorEditMultipleTransactionsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, UpdateMultipleTransactionsParams updateMultipleTransactionsParams, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// Edit multiple transactions
        /// </summary>
        /// <remarks>
        /// Edit multiple transactions
        /// </remarks>
        /// <param name="updateMultipleTransactionsParams"></param>
        /// <param name="xHTTPMethodOverride">X-HTTP-Method-Override header for tunneling. (optional)</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IEditMultipleTransactionsApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IEditMultipleTransactionsApiResponse?> EditMultipleTransactionsOrDefaultAsync(UpdateMultipleTransactionsParams updateMultipleTransactionsParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                return await EditMultipleTransactionsAsync(updateMultipleTransactionsParams, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Suppress the exception and return null.
                return null;
            }
        }

        /// <summary> 
        /// Edit multiple transactions
        /// </summary>
        /// <remarks>
        /// Edit multiple transactions
        /// </remarks>
        /// <param name="updateMultipleTransactionsParams"></param>
        /// <param name="xHTTPMethodOverride">X-HTTP-Method-Override header for tunneling. (optional)</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IEditMultipleTransactionsApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IEditMultipleTransactionsApiResponse> EditMultipleTransactionsAsync(UpdateMultipleTransactionsParams updateMultipleTransactionsParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateEditMultipleTransactions(updateMultipleTransactionsParams, xHTTPMethodOverride, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/transactions";

                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value, "o"));
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    // A body that is already a Stream is sent as is; any other value is serialized
                    // to JSON with the shared serializer options.
                    httpRequestMessageLocalVar.Content = ((object)updateMultipleTransactionsParams as Stream) != null
                        ? new StreamContent((object)updateMultipleTransactionsParams as Stream)
                        : new StringContent(JsonSerializer.Serialize(updateMultipleTransactionsParams, _jsonSerializerOptions));

                    var tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var tokenBaseLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    var tokenBaseLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar2);
                    tokenBaseLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    // The Content-Type is set only when there is a body, so calls without content
                    // carry no Content-Type header.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // PATCH to the collection path; the body carries the transactions to change.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PATCH");
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new EditMultipleTransactionsApiResponse(LoggerFactory.CreateLogger<EditMultipleTransactionsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/transactions", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterEditMultipleTransactionsDefaultImplementation(apiResponseLocalVar, updateMultipleTransactionsParams, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnEditMultipleTransactions(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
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
                OnErrorEditMultipleTransactionsDefaultImplementation(e, "/api/v2/transactions", uriBuilderLocalVar.Path, updateMultipleTransactionsParams, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorEditMultipleTransactions(e);
                throw;
            }
        }

        private void ValidateEditTransaction(UpdateTransactionsParams updateTransactionsParams, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            // The params object must not be null; it becomes the PATCH body.
            if (updateTransactionsParams == null)
                throw new ArgumentNullException(nameof(updateTransactionsParams));

            if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
                throw new ArgumentNullException(nameof(xHTTPMethodOverride));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        private void AfterEditTransactionDefaultImplementation(IEditTransactionApiResponse apiResponseLocalVar, long id, UpdateTransactionsParams updateTransactionsParams, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorEditTransactionDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, UpdateTransactionsParams updateTransactionsParams, Option<string?> xHTTPMethodOverride, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// Edit a single transaction
        /// </summary>
        /// <remarks>
        /// Edit a single transaction
        /// </remarks>
        /// <param name="id">Identifies the transaction to be edited.</param>
        /// <param name="updateTransactionsParams"></param>
        /// <param name="xHTTPMethodOverride">X-HTTP-Method-Override header for tunneling. (optional)</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IEditTransactionApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IEditTransactionApiResponse?> EditTransactionOrDefaultAsync(long id, UpdateTransactionsParams updateTransactionsParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                return await EditTransactionAsync(id, updateTransactionsParams, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Suppress the exception and return null.
                return null;
            }
        }

        /// <summary> 
        /// Edit a single transaction
        /// </summary>
        /// <remarks>
        /// Edit a single transaction
        /// </remarks>
        /// <param name="id">Identifies the transaction to be edited.</param>
        /// <param name="updateTransactionsParams"></param>
        /// <param name="xHTTPMethodOverride">X-HTTP-Method-Override header for tunneling. (optional)</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IEditTransactionApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IEditTransactionApiResponse> EditTransactionAsync(long id, UpdateTransactionsParams updateTransactionsParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateEditTransaction(updateTransactionsParams, xHTTPMethodOverride, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/transactions/{id}";
                    // The id is escaped and substituted into the escaped placeholder, as in the
                    // other single-item calls.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    if (xHTTPMethodOverride.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value, "o"));
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    // Same body rule as the other writes: a Stream passes through, anything else
                    // is sent as JSON.
                    httpRequestMessageLocalVar.Content = ((object)updateTransactionsParams as Stream) != null
                        ? new StreamContent((object)updateTransactionsParams as Stream)
                        : new StringContent(JsonSerializer.Serialize(updateTransactionsParams, _jsonSerializerOptions));

                    var tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var tokenBaseLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    var tokenBaseLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar2);
                    tokenBaseLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // PATCH to the single-transaction path with the edit in the body.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PATCH");
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new EditTransactionApiResponse(LoggerFactory.CreateLogger<EditTransactionApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/transactions/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterEditTransactionDefaultImplementation(apiResponseLocalVar, id, updateTransactionsParams, xHTTPMethodOverride, xRequestId);

                        Events.ExecuteOnEditTransaction(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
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
                OnErrorEditTransactionDefaultImplementation(e, "/api/v2/transactions/{id}", uriBuilderLocalVar.Path, id, updateTransactionsParams, xHTTPMethodOverride, xRequestId);
                Events.ExecuteOnErrorEditTransaction(e);
                throw;
            }
        }

        private void ValidateGetAndSearchAllTransactions(string view, Option<List<long>?> ids, Option<string?> search, Option<string?> counterpart, Option<string?> purpose, Option<string?> currency, Option<List<long>?> accountIds, Option<string?> direction, Option<List<long>?> labelIds, Option<List<long>?> categoryIds, Option<List<string>?> order, Option<string?> xRequestId)
        {
            // The view argument is required, so it is checked without an IsSet test and always
            // written to the query.
            if (view == null)
                throw new ArgumentNullException(nameof(view));
            if (ids.IsSet && ids.Value == null)
                throw new ArgumentNullException(nameof(ids));

            if (search.IsSet && search.Value == null)
                throw new ArgumentNullException(nameof(search));

            if (counterpart.IsSet && counterpart.Value == null)
                throw new ArgumentNullException(nameof(counterpart));

            if (purpose.IsSet && purpose.Value == null)
                throw new ArgumentNullException(nameof(purpose));

            if (currency.IsSet && currency.Value == null)
                throw new ArgumentNullException(nameof(currency));

            if (accountIds.IsSet && accountIds.Value == null)
                throw new ArgumentNullException(nameof(accountIds));

            if (direction.IsSet && direction.Value == null)
                throw new ArgumentNullException(nameof(direction));

            if (labelIds.IsSet && labelIds.Value == null)
                throw new ArgumentNullException(nameof(labelIds));

            if (categoryIds.IsSet && categoryIds.Value == null)
                throw new ArgumentNullException(nameof(categoryIds));

            if (order.IsSet && order.Value == null)
                throw new ArgumentNullException(nameof(order));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        private void AfterGetAndSearchAllTransactionsDefaultImplementation(IGetAndSearchAllTransactionsApiResponse apiResponseLocalVar, string view, Option<List<long>?> ids, Option<string?> search, Option<string?> counterpart, Option<string?> purpose, Option<string?> currency, Option<List<long>?> accountIds, Option<DateOnly> minBankBookingDate, Option<DateOnly> maxBankBookingDate, Option<DateOnly> minZaldatecBookingDate, Option<DateOnly> maxZaldatecBookingDate, Option<decimal> minAmount, Option<decimal> maxAmount, Option<string?> direction, Option<List<long>?> labelIds, Option<List<long>?> categoryIds, Option<bool> includeChildCategories, Option<bool> isNew, Option<bool> isPotentialDuplicate, Option<bool> isAdjustingEntry, Option<DateOnly> minImportDate, Option<DateOnly> maxImportDate, Option<int> page, Option<int> perPage, Option<List<string>?> order, Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetAndSearchAllTransactionsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string view, Option<List<long>?> ids, Option<string?> search, Option<string?> counterpart, Option<string?> purpose, Option<string?> currency, Option<List<long>?> accountIds, Option<DateOnly> minBankBookingDate, Option<DateOnly> maxBankBookingDate, Option<DateOnly> minZaldatecBookingDate, Option<DateOnly> maxZaldatecBookingDate, Option<decimal> minAmount, Option<decimal> maxAmount, Option<string?> direction, Option<List<long>?> labelIds, Option<List<long>?> categoryIds, Option<bool> includeChildCategories, Option<bool> isNew, Option<bool> isPotentialDuplicate, Option<bool> isAdjustingEntry, Option<DateOnly> minImportDate, Option<DateOnly> maxImportDate, Option<int> page, Option<int> perPage, Option<List<string>?> order, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// Get all transactions of a user. This resource offers many parameters for searching and filtering transactions.
        /// </summary>
        /// <remarks>
        /// Get all transactions of a user. This resource offers many parameters for searching and filtering transactions.
        /// </remarks>
        /// <param name="view">Controls the amount of information that is included in the response. If it&#39;s set to &#39;LIST&#39;, the response contains a lighter version of the resource (e.g. with less details on the bank and on the account).</param>
        /// <param name="ids">Show only the transactions with these ids</param>
        /// <param name="search">If this parameter is set, then all transactions will be searched for the given phrase. Default search algorithm is SIMPLE.  You can explicitly provide a different algorithm, if you want.</param>
        /// <param name="counterpart">Filter result by content of counterpart field.</param>
        /// <param name="purpose">Filter result by content of purpose field. Wildcards can be used.  Example: filter by purpose &#x3D; &#39;shoes&#39;  Returns all transactions that contain the word &#39;shoes&#39;, such as &#39;White SHOES 42&#39; or &#39;ShoeStore&#39; or &#39;shoeshop&#39;  Example: filter by &#39;purpose&#x3D;*shoes*&#39;  ...the same as above  Example: filter by &#39;purpose&#x3D;*shoes&#39;  Returns all transactions that contain words that end with the word &#39;shoes&#39;, such as &#39;White SHOES&#39; or &#39;ShoeStore&#39; or &#39;Womenshoes&#39;, but would not include &#39;shoesale&#39;.  Example: filter by &#39;purpose&#x3D;&quot;shoe store&quot;&#39;  Only transactions that contain the exact phrase &#39;shoe store&#39; are returned, for example &#39;shoe store LONDON&#39;.  IMPORTANT NOTE: Please note that wildcards are applied only at the search!  TIP: To filter for empty purpose, use &#39;*&#39; for this parameter. (optional)</param>
        /// <param name="currency">Show only the transactions in this</param>
        /// <param name="accountIds">Only include transactions located on(those) account(s)</param>
        /// <param name="minBankBookingDate">Show only the transactions with a bank booking date&#x3D;&gt; this date. The bank booking date is always shown in user&#39;s time zone. </param>
        /// <param name="maxBankBookingDate">Show only the transactions with a bank booking date &lt;&#x3D; this date. The bank booking date is always shown in user&#39;s time zone. </param>
        /// <param name="minZaldatecBookingDate">Show only the transactions with a zaldaTec booking date &gt;&#x3D; this date. The zaldaTec booking date is always shown in user&#39;s time zone. </param>
        /// <param name="maxZaldatecBookingDate">Show only the transactions with a zaldaTec booking date &lt;&#x3D; this date. The zaldaTec booking date is always shown in user&#39;s time zone. </param>
        /// <param name="minAmount">Show only the transactions with an amount &gt;&#x3D; this value</param>
        /// <param name="maxAmount">Show only the transactions with an amount &lt;&#x3D; this value</param>
        /// <param name="direction">Show only the transactions having this direction</param>
        /// <param name="labelIds">Filter result by a specific label id. All labels with a descendant matching the given id are returned as well. You can find out about a specific label&#39;s id via this resource: labels. Only transactions that have one (or more) of these labels assigned will be returned. If you want to filter containing labels or labels in a certain hierarchy you can set &#39;labelIds&#39; to these id&#39;s and &#39;includeChildLabels&#39; to &#39;false&#39;.</param>
        /// <param name="categoryIds">Filter result by a specific category id. You can find out about a specific category&#39;s id via this resource: categories. Only transactions that have one (or more) of these categories assigned will be returned. If you want to filter containing categories or categories in a certain hierarchy you can set &#39;categoryIds&#39; to these ids and &#39;includeChildCategories&#39; to &#39;false&#39;. Additionally, also so-called &quot;ghost&quot; labels are supported here. e.g. to filter for &quot;all transactions that have no label assigned&quot; you could use \&quot;categoryIds&#x3D;0\&quot;. to filter for &quot;all transactions that have any label assigned&quot; use \&quot;categoryIds&#x3D;-1\&quot;</param>
        /// <param name="includeChildCategories">In combination with &#39;categoryIds&#39; this can control whether to include transactions with any matching children category too. (optional)</param>
        /// <param name="isNew">Given that the zaldaTec web form is not used, this setting allows to filter transactions that have not been shown for a user yet. It is meant for consumer clients, which for example would like to inform a user whether any new transactions were imported for them or not.  In webforms, newness of a transaction has a 24-hour timeframe. That means that even though a transaction might already have been shown to a user, this setting will still return it as new, if it was imported in the last 24 hours. If a transaction has been imported 24 hours ago or more, it will be considered not-new when it has been seen by a user at least once.</param>
        /// <param name="isPotentialDuplicate">Transaction duplicate handling within zaldaTec is another matter meant for banking and finance consumer clients. zaldaTec filters transaction it believes to be duplicate from account&#39;s default view. This parameter therefore allows to request details regarding transactions zaldaTec believes to be not unique.</param>
        /// <param name="isAdjustingEntry">This setting allows to filter transactions that include adjusting entries to a bank or exclude such entries. Banks typically issue adjusting entries in order to react to a customer&#39;s disputing of a transaction or in order to correct a transactions main parameters as booking date, purpose or amount. An adjusting entry will by nature include a counter transaction, but not all counter transactions reflect adjusting entries, as re-debiting a transaction will as well include a counter transaction.</param>
        /// <param name="minImportDate">Obtain transactions last updated at or after a given date, such as when a webform was last started (import date is always shown in user&#39;s time zone)</param>
        /// <param name="maxImportDate">Obtain transactions last updated no later than a given date (import date is always shown in user&#39;s time zone)</param>
        /// <param name="page">Result page to retrieve. (optional)</param>
        /// <param name="perPage">Number of entries to write on each page of the response. (optional)</param>
        /// <param name="order">The sort order of the resulting transaction list. If you specify multiple &#39;order&#39; parameters, the results will be sorted firstly by the parameter that comes first in the URL, then within that order by the other given parameters.</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IGetAndSearchAllTransactionsApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IGetAndSearchAllTransactionsApiResponse?> GetAndSearchAllTransactionsOrDefaultAsync(string view, Option<List<long>?> ids = default, Option<string?> search = default, Option<string?> counterpart = default, Option<string?> purpose = default, Option<string?> currency = default, Option<List<long>?> accountIds = default, Option<DateOnly> minBankBookingDate = default, Option<DateOnly> maxBankBookingDate = default, Option<DateOnly> minZaldatecBookingDate = default, Option<DateOnly> maxZaldatecBookingDate = default, Option<decimal> minAmount = default, Option<decimal> maxAmount = default, Option<string?> direction = default, Option<List<long>?> labelIds = default, Option<List<long>?> categoryIds = default, Option<bool> includeChildCategories = default, Option<bool> isNew = default, Option<bool> isPotentialDuplicate = default, Option<bool> isAdjustingEntry = default, Option<DateOnly> minImportDate = default, Option<DateOnly> maxImportDate = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                return await GetAndSearchAllTransactionsAsync(view, ids, search, counterpart, purpose, currency, accountIds, minBankBookingDate, maxBankBookingDate, minZaldatecBookingDate, maxZaldatecBookingDate, minAmount, maxAmount, direction, labelIds, categoryIds, includeChildCategories, isNew, isPotentialDuplicate, isAdjustingEntry, minImportDate, maxImportDate, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Suppress the exception and return null.
                return null;
            }
        }

        /// <summary> 
        /// Get all transactions of a user. This resource offers many parameters for searching and filtering transactions.
        /// </summary>
        /// <remarks>
        /// Get all transactions of a user. This resource offers many parameters for searching and filtering transactions.
        /// </remarks>
        /// <param name="view">Controls the amount of information that is included in the response. If it&#39;s set to &#39;LIST&#39;, the response contains a lighter version of the resource (e.g. with less details on the bank and on the account).</param>
        /// <param name="ids">Show only the transactions with these ids</param>
        /// <param name="search">If this parameter is set, then all transactions will be searched for the given phrase. Default search algorithm is SIMPLE.  You can explicitly provide a different algorithm, if you want.</param>
        /// <param name="counterpart">Filter result by content of counterpart field.</param>
        /// <param name="purpose">Filter result by content of purpose field. Wildcards can be used.  Example: filter by purpose &#x3D; &#39;shoes&#39;  Returns all transactions that contain the word &#39;shoes&#39;, such as &#39;White SHOES 42&#39; or &#39;ShoeStore&#39; or &#39;shoeshop&#39;  Example: filter by &#39;purpose&#x3D;*shoes*&#39;  ...the same as above  Example: filter by &#39;purpose&#x3D;*shoes&#39;  Returns all transactions that contain words that end with the word &#39;shoes&#39;, such as &#39;White SHOES&#39; or &#39;ShoeStore&#39; or &#39;Womenshoes&#39;, but would not include &#39;shoesale&#39;.  Example: filter by &#39;purpose&#x3D;&quot;shoe store&quot;&#39;  Only transactions that contain the exact phrase &#39;shoe store&#39; are returned, for example &#39;shoe store LONDON&#39;.  IMPORTANT NOTE: Please note that wildcards are applied only at the search!  TIP: To filter for empty purpose, use &#39;*&#39; for this parameter. (optional)</param>
        /// <param name="currency">Show only the transactions in this</param>
        /// <param name="accountIds">Only include transactions located on(those) account(s)</param>
        /// <param name="minBankBookingDate">Show only the transactions with a bank booking date&#x3D;&gt; this date. The bank booking date is always shown in user&#39;s time zone. </param>
        /// <param name="maxBankBookingDate">Show only the transactions with a bank booking date &lt;&#x3D; this date. The bank booking date is always shown in user&#39;s time zone. </param>
        /// <param name="minZaldatecBookingDate">Show only the transactions with a zaldaTec booking date &gt;&#x3D; this date. The zaldaTec booking date is always shown in user&#39;s time zone. </param>
        /// <param name="maxZaldatecBookingDate">Show only the transactions with a zaldaTec booking date &lt;&#x3D; this date. The zaldaTec booking date is always shown in user&#39;s time zone. </param>
        /// <param name="minAmount">Show only the transactions with an amount &gt;&#x3D; this value</param>
        /// <param name="maxAmount">Show only the transactions with an amount &lt;&#x3D; this value</param>
        /// <param name="direction">Show only the transactions having this direction</param>
        /// <param name="labelIds">Filter result by a specific label id. All labels with a descendant matching the given id are returned as well. You can find out about a specific label&#39;s id via this resource: labels. Only transactions that have one (or more) of these labels assigned will be returned. If you want to filter containing labels or labels in a certain hierarchy you can set &#39;labelIds&#39; to these id&#39;s and &#39;includeChildLabels&#39; to &#39;false&#39;.</param>
        /// <param name="categoryIds">Filter result by a specific category id. You can find out about a specific category&#39;s id via this resource: categories. Only transactions that have one (or more) of these categories assigned will be returned. If you want to filter containing categories or categories in a certain hierarchy you can set &#39;categoryIds&#39; to these ids and &#39;includeChildCategories&#39; to &#39;false&#39;. Additionally, also so-called &quot;ghost&quot; labels are supported here. e.g. to filter for &quot;all transactions that have no label assigned&quot; you could use \&quot;categoryIds&#x3D;0\&quot;. to filter for &quot;all transactions that have any label assigned&quot; use \&quot;categoryIds&#x3D;-1\&quot;</param>
        /// <param name="includeChildCategories">In combination with &#39;categoryIds&#39; this can control whether to include transactions with any matching children category too. (optional)</param>
        /// <param name="isNew">Given that the zaldaTec web form is not used, this setting allows to filter transactions that have not been shown for a user yet. It is meant for consumer clients, which for example would like to inform a user whether any new transactions were imported for them or not.  In webforms, newness of a transaction has a 24-hour timeframe. That means that even though a transaction might already have been shown to a user, this setting will still return it as new, if it was imported in the last 24 hours. If a transaction has been imported 24 hours ago or more, it will be considered not-new when it has been seen by a user at least once.</param>
        /// <param name="isPotentialDuplicate">Transaction duplicate handling within zaldaTec is another matter meant for banking and finance consumer clients. zaldaTec filters transaction it believes to be duplicate from account&#39;s default view. This parameter therefore allows to request details regarding transactions zaldaTec believes to be not unique.</param>
        /// <param name="isAdjustingEntry">This setting allows to filter transactions that include adjusting entries to a bank or exclude such entries. Banks typically issue adjusting entries in order to react to a customer&#39;s disputing of a transaction or in order to correct a transactions main parameters as booking date, purpose or amount. An adjusting entry will by nature include a counter transaction, but not all counter transactions reflect adjusting entries, as re-debiting a transaction will as well include a counter transaction.</param>
        /// <param name="minImportDate">Obtain transactions last updated at or after a given date, such as when a webform was last started (import date is always shown in user&#39;s time zone)</param>
        /// <param name="maxImportDate">Obtain transactions last updated no later than a given date (import date is always shown in user&#39;s time zone)</param>
        /// <param name="page">Result page to retrieve. (optional)</param>
        /// <param name="perPage">Number of entries to write on each page of the response. (optional)</param>
        /// <param name="order">The sort order of the resulting transaction list. If you specify multiple &#39;order&#39; parameters, the results will be sorted firstly by the parameter that comes first in the URL, then within that order by the other given parameters.</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IGetAndSearchAllTransactionsApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IGetAndSearchAllTransactionsApiResponse> GetAndSearchAllTransactionsAsync(string view, Option<List<long>?> ids = default, Option<string?> search = default, Option<string?> counterpart = default, Option<string?> purpose = default, Option<string?> currency = default, Option<List<long>?> accountIds = default, Option<DateOnly> minBankBookingDate = default, Option<DateOnly> maxBankBookingDate = default, Option<DateOnly> minZaldatecBookingDate = default, Option<DateOnly> maxZaldatecBookingDate = default, Option<decimal> minAmount = default, Option<decimal> maxAmount = default, Option<string?> direction = default, Option<List<long>?> labelIds = default, Option<List<long>?> categoryIds = default, Option<bool> includeChildCategories = default, Option<bool> isNew = default, Option<bool> isPotentialDuplicate = default, Option<bool> isAdjustingEntry = default, Option<DateOnly> minImportDate = default, Option<DateOnly> maxImportDate = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateGetAndSearchAllTransactions(view, ids, search, counterpart, purpose, currency, accountIds, direction, labelIds, categoryIds, order, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/transactions";

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(String.Empty);
                    // View is added unconditionally; every other filter appears only when its
                    // Option is set.
                    parseQueryStringLocalVar["view"] = ClientUtils.ParameterToString(view, "o");
                    if (ids.IsSet)
                        parseQueryStringLocalVar["ids"] = ClientUtils.ParameterToString(ids.Value, "o");

                    if (search.IsSet)
                        parseQueryStringLocalVar["search"] = ClientUtils.ParameterToString(search.Value, "o");

                    if (counterpart.IsSet)
                        parseQueryStringLocalVar["counterpart"] = ClientUtils.ParameterToString(counterpart.Value, "o");

                    if (purpose.IsSet)
                        parseQueryStringLocalVar["purpose"] = ClientUtils.ParameterToString(purpose.Value, "o");

                    if (currency.IsSet)
                        parseQueryStringLocalVar["currency"] = ClientUtils.ParameterToString(currency.Value, "o");

                    if (accountIds.IsSet)
                        parseQueryStringLocalVar["accountIds"] = ClientUtils.ParameterToString(accountIds.Value, "o");

                    if (minBankBookingDate.IsSet)
                        parseQueryStringLocalVar["minBankBookingDate"] = ClientUtils.ParameterToString(minBankBookingDate.Value, "o");

                    if (maxBankBookingDate.IsSet)
                        parseQueryStringLocalVar["maxBankBookingDate"] = ClientUtils.ParameterToString(maxBankBookingDate.Value, "o");

                    if (minZaldatecBookingDate.IsSet)
                        parseQueryStringLocalVar["minZaldatecBookingDate"] = ClientUtils.ParameterToString(minZaldatecBookingDate.Value, "o");

                    if (maxZaldatecBookingDate.IsSet)
                        parseQueryStringLocalVar["maxZaldatecBookingDate"] = ClientUtils.ParameterToString(maxZaldatecBookingDate.Value, "o");

                    if (minAmount.IsSet)
                        parseQueryStringLocalVar["minAmount"] = ClientUtils.ParameterToString(minAmount.Value, "o");

                    if (maxAmount.IsSet)
                        parseQueryStringLocalVar["maxAmount"] = ClientUtils.ParameterToString(maxAmount.Value, "o");

                    if (direction.IsSet)
                        parseQueryStringLocalVar["direction"] = ClientUtils.ParameterToString(direction.Value, "o");

                    if (labelIds.IsSet)
                        parseQueryStringLocalVar["labelIds"] = ClientUtils.ParameterToString(labelIds.Value, "o");

                    if (categoryIds.IsSet)
                        parseQueryStringLocalVar["categoryIds"] = ClientUtils.ParameterToString(categoryIds.Value, "o");

                    if (includeChildCategories.IsSet)
                        parseQueryStringLocalVar["includeChildCategories"] = ClientUtils.ParameterToString(includeChildCategories.Value, "o");

                    if (isNew.IsSet)
                        parseQueryStringLocalVar["isNew"] = ClientUtils.ParameterToString(isNew.Value, "o");

                    if (isPotentialDuplicate.IsSet)
                        parseQueryStringLocalVar["isPotentialDuplicate"] = ClientUtils.ParameterToString(isPotentialDuplicate.Value, "o");

                    if (isAdjustingEntry.IsSet)
                        parseQueryStringLocalVar["isAdjustingEntry"] = ClientUtils.ParameterToString(isAdjustingEntry.Value, "o");

                    if (minImportDate.IsSet)
                        parseQueryStringLocalVar["minImportDate"] = ClientUtils.ParameterToString(minImportDate.Value, "o");

                    if (maxImportDate.IsSet)
                        parseQueryStringLocalVar["maxImportDate"] = ClientUtils.ParameterToString(maxImportDate.Value, "o");

                    if (page.IsSet)
                        parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value, "o");

                    if (perPage.IsSet)
                        parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value, "o");

                    if (order.IsSet)
                        parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value, "o");

                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // Only the request id is sent as a header here; this call takes no
                    // method-override header.
                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    var tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var tokenBaseLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    var tokenBaseLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar2);
                    tokenBaseLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // GET with every filter in the query string; no body is sent.
                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new GetAndSearchAllTransactionsApiResponse(LoggerFactory.CreateLogger<GetAndSearchAllTransactionsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/transactions", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetAndSearchAllTransactionsDefaultImplementation(apiResponseLocalVar, view, ids, search, counterpart, purpose, currency, accountIds, minBankBookingDate, maxBankBookingDate, minZaldatecBookingDate, maxZaldatecBookingDate, minAmount, maxAmount, direction, labelIds, categoryIds, includeChildCategories, isNew, isPotentialDuplicate, isAdjustingEntry, minImportDate, maxImportDate, page, perPage, order, xRequestId);

                        Events.ExecuteOnGetAndSearchAllTransactions(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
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
                // All filter values are passed to the error hook so it can log the request that
                // failed.
                OnErrorGetAndSearchAllTransactionsDefaultImplementation(e, "/api/v2/transactions", uriBuilderLocalVar.Path, view, ids, search, counterpart, purpose, currency, accountIds, minBankBookingDate, maxBankBookingDate, minZaldatecBookingDate, maxZaldatecBookingDate, minAmount, maxAmount, direction, labelIds, categoryIds, includeChildCategories, isNew, isPotentialDuplicate, isAdjustingEntry, minImportDate, maxImportDate, page, perPage, order, xRequestId);
                Events.ExecuteOnErrorGetAndSearchAllTransactions(e);
                throw;
            }
        }

        private void ValidateGetTransaction(Option<string?> xRequestId)
        {
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        private void AfterGetTransactionDefaultImplementation(IGetTransactionApiResponse apiResponseLocalVar, long id, Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetTransactionDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// Retrieve detailed information about a single transaction
        /// </summary>
        /// <remarks>
        /// Retrieve detailed information about a single transaction
        /// </remarks>
        /// <param name="id">Identifies the transaction.</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IGetTransactionApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IGetTransactionApiResponse?> GetTransactionOrDefaultAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                return await GetTransactionAsync(id, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Suppress the exception and return null.
                return null;
            }
        }

        /// <summary> 
        /// Retrieve detailed information about a single transaction
        /// </summary>
        /// <remarks>
        /// Retrieve detailed information about a single transaction
        /// </remarks>
        /// <param name="id">Identifies the transaction.</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IGetTransactionApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IGetTransactionApiResponse> GetTransactionAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateGetTransaction(xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/transactions/{id}";
                    // The id is escaped and substituted into the escaped placeholder before the
                    // URI is built.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    var tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var tokenBaseLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    var tokenBaseLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar2);
                    tokenBaseLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new GetTransactionApiResponse(LoggerFactory.CreateLogger<GetTransactionApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/transactions/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetTransactionDefaultImplementation(apiResponseLocalVar, id, xRequestId);

                        Events.ExecuteOnGetTransaction(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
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
                // The path argument holds the id-substituted path when the failure happened after
                // it was built.
                OnErrorGetTransactionDefaultImplementation(e, "/api/v2/transactions/{id}", uriBuilderLocalVar.Path, id, xRequestId);
                Events.ExecuteOnErrorGetTransaction(e);
                throw;
            }
        }

        private void ValidateRestoreTransaction(Option<string?> xRequestId)
        {
            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        private void AfterRestoreTransactionDefaultImplementation(IRestoreTransactionApiResponse apiResponseLocalVar, long id, Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorRestoreTransactionDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// Restores a transaction that was previously adjusted (via &#39;editTransaction&#39;) or split via (&#39;splitTransaction&#39;).
        /// </summary>
        /// <remarks>
        /// Restores a transaction that was previously adjusted (via &#39;editTransactions&#39;) or split via (&#39;splitTransaction&#39;). Only transactions that have been adjusted or split be zaldaTec can be restored in this way. Restoring a transaction will revert the changes made to the transaction, so that it looks like it does after the import.
        /// </remarks>
        /// <param name="id">Identifies the transaction to be restored.</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IRestoreTransactionApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IRestoreTransactionApiResponse?> RestoreTransactionOrDefaultAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                return await RestoreTransactionAsync(id, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Suppress the exception and return null.
                return null;
            }
        }

        /// <summary> 
        /// Restores a transaction that was previously adjusted (via &#39;editTransaction&#39;) or split via (&#39;splitTransaction&#39;).
        /// </summary>
        /// <remarks>
        /// Restores a transaction that was previously adjusted (via &#39;editTransactions&#39;) or split via (&#39;splitTransaction&#39;). Only transactions that have been adjusted or split be zaldaTec can be restored in this way. Restoring a transaction will revert the changes made to the transaction, so that it looks like it does after the import.
        /// </remarks>
        /// <param name="id">Identifies the transaction to be restored.</param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="IRestoreTransactionApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<IRestoreTransactionApiResponse> RestoreTransactionAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateRestoreTransaction(xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = "/api/v2/transactions/{id}/restore";
                    // The placeholder sits mid-path, so only that segment changes; "/restore"
                    // stays as written.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    var tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var tokenBaseLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    var tokenBaseLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar2);
                    tokenBaseLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    // Restore is a POST with no body; the id in the path is the only input besides
                    // the optional request id header.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new RestoreTransactionApiResponse(LoggerFactory.CreateLogger<RestoreTransactionApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/transactions/{id}/restore", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterRestoreTransactionDefaultImplementation(apiResponseLocalVar, id, xRequestId);

                        Events.ExecuteOnRestoreTransaction(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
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
                // The path argument holds the id-substituted path when the failure happened after
                // it was built.
                OnErrorRestoreTransactionDefaultImplementation(e, "/api/v2/transactions/{id}/restore", uriBuilderLocalVar.Path, id, xRequestId);
                Events.ExecuteOnErrorRestoreTransaction(e);
                throw;
            }
        }

        private void ValidateSplitTransaction(SplitTransactionsParams splitTransactionsParams, Option<string?> xRequestId)
        {
            // The split params must not be null; they become the POST body.
            if (splitTransactionsParams == null)
                throw new ArgumentNullException(nameof(splitTransactionsParams));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        private void AfterSplitTransactionDefaultImplementation(ISplitTransactionApiResponse apiResponseLocalVar, long id, SplitTransactionsParams splitTransactionsParams, Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorSplitTransactionDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, SplitTransactionsParams splitTransactionsParams, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// Splits a single transaction
        /// </summary>
        /// <remarks>
        /// Splits a single transaction
        /// </remarks>
        /// <param name="id">Identifies the transaction to be split.</param>
        /// <param name="splitTransactionsParams"></param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="ISplitTransactionApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<ISplitTransactionApiResponse?> SplitTransactionOrDefaultAsync(long id, SplitTransactionsParams splitTransactionsParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                return await SplitTransactionAsync(id, splitTransactionsParams, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Suppress the exception and return null.
                return null;
            }
        }

        /// <summary> 
        /// Splits a single transaction
        /// </summary>
        /// <remarks>
        /// Splits a single transaction
        /// </remarks>
        /// <param name="id">Identifies the transaction to be split.</param>
        /// <param name="splitTransactionsParams"></param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="ISplitTransactionApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<ISplitTransactionApiResponse> SplitTransactionAsync(long id, SplitTransactionsParams splitTransactionsParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateSplitTransaction(splitTransactionsParams, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The id is substituted into the path before the "/split" suffix is used, e.g.
                    // id 7 gives "/api/v2/transactions/7/split".
                    uriBuilderLocalVar.Path = "/api/v2/transactions/{id}/split";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", Uri.EscapeDataString(id.ToString()));

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    // Same body rule: a Stream passes through, anything else is sent as JSON.
                    httpRequestMessageLocalVar.Content = ((object)splitTransactionsParams as Stream) != null
                        ? new StreamContent((object)splitTransactionsParams as Stream)
                        : new StringContent(JsonSerializer.Serialize(splitTransactionsParams, _jsonSerializerOptions));

                    var tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var tokenBaseLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    var tokenBaseLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar2);
                    tokenBaseLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new SplitTransactionApiResponse(LoggerFactory.CreateLogger<SplitTransactionApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/transactions/{id}/split", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSplitTransactionDefaultImplementation(apiResponseLocalVar, id, splitTransactionsParams, xRequestId);

                        Events.ExecuteOnSplitTransaction(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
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
                // The path argument holds the id-substituted path when the failure happened after
                // it was built.
                OnErrorSplitTransactionDefaultImplementation(e, "/api/v2/transactions/{id}/split", uriBuilderLocalVar.Path, id, splitTransactionsParams, xRequestId);
                Events.ExecuteOnErrorSplitTransaction(e);
                throw;
            }
        }

        private void ValidateTriggerCategorization(TriggerCategorizationParams triggerCategorizationParams, Option<string?> xRequestId)
        {
            // The categorization params must not be null; they become the POST body.
            if (triggerCategorizationParams == null)
                throw new ArgumentNullException(nameof(triggerCategorizationParams));

            if (xRequestId.IsSet && xRequestId.Value == null)
                throw new ArgumentNullException(nameof(xRequestId));
        }

        private void AfterTriggerCategorizationDefaultImplementation(ITriggerCategorizationApiResponse apiResponseLocalVar, TriggerCategorizationParams triggerCategorizationParams, Option<string?> xRequestId)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorTriggerCategorizationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, TriggerCategorizationParams triggerCategorizationParams, Option<string?> xRequestId)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// Trigger a categorization of a given set of transactions
        /// </summary>
        /// <remarks>
        /// Trigger a categorization of a given set of transactions
        /// </remarks>
        /// <param name="triggerCategorizationParams"></param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="ITriggerCategorizationApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<ITriggerCategorizationApiResponse?> TriggerCategorizationOrDefaultAsync(TriggerCategorizationParams triggerCategorizationParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                return await TriggerCategorizationAsync(triggerCategorizationParams, xRequestId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Suppress the exception and return null.
                return null;
            }
        }

        /// <summary> 
        /// Trigger a categorization of a given set of transactions
        /// </summary>
        /// <remarks>
        /// Trigger a categorization of a given set of transactions
        /// </remarks>
        /// <param name="triggerCategorizationParams"></param>
        /// <param name="xRequestId">Client generated request Id. (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>
        ///     A Task containing an instance of <see cref="ITriggerCategorizationApiResponse"/>
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<ITriggerCategorizationApiResponse> TriggerCategorizationAsync(TriggerCategorizationParams triggerCategorizationParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateTriggerCategorization(triggerCategorizationParams, xRequestId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // This path has no placeholder, so no id substitution is needed.
                    uriBuilderLocalVar.Path = "/api/v2/transactions/triggerCategorization";

                    if (xRequestId.IsSet)
                        httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value, "o"));

                    // Same body rule: a Stream passes through, anything else is sent as JSON.
                    httpRequestMessageLocalVar.Content = ((object)triggerCategorizationParams as Stream) != null
                        ? new StreamContent((object)triggerCategorizationParams as Stream)
                        : new StringContent(JsonSerializer.Serialize(triggerCategorizationParams, _jsonSerializerOptions));

                    var tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var tokenBaseLocalVar = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    var tokenBaseLocalVar2 = await OauthTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBaseLocalVar2);
                    tokenBaseLocalVar2.UseInHeader(httpRequestMessageLocalVar, "");

                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new TriggerCategorizationApiResponse(LoggerFactory.CreateLogger<TriggerCategorizationApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/v2/transactions/triggerCategorization", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterTriggerCategorizationDefaultImplementation(apiResponseLocalVar, triggerCategorizationParams, xRequestId);

                        Events.ExecuteOnTriggerCategorization(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                // Marks every token used by this call, matching the other
                                // endpoints.
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logged and evented before rethrow, as for every other endpoint here.
                OnErrorTriggerCategorizationDefaultImplementation(e, "/api/v2/transactions/triggerCategorization", uriBuilderLocalVar.Path, triggerCategorizationParams, xRequestId);
                Events.ExecuteOnErrorTriggerCategorization(e);
                throw;
            }
        }

        /// <summary>
        /// A <see cref="IDeleteAllTransactionsApiResponse"/>
        /// </summary>
        public class DeleteAllTransactionsApiResponse : ApiResponse, IDeleteAllTransactionsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<DeleteAllTransactionsApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="DeleteAllTransactionsApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DeleteAllTransactionsApiResponse(ILogger<DeleteAllTransactionsApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Checks if the Api response is Ok
            /// </summary>
            /// <returns></returns>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Ok
            /// </summary>
            /// <returns></returns>
            public IdentifierList? Ok()
            {
                // Any other status yields null without touching the body; a body that does not
                // parse as this type throws from here.
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<IdentifierList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Ok
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out IdentifierList? result)
            {
                result = null;
                try
                {
                    // Deserialization errors are caught, logged with the expected status, and
                    // reported as false instead of being thrown.
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False also covers a non-matching status and a body that deserializes to the JSON
                // literal null.
                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is BadRequest
            /// </summary>
            /// <returns></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data when the API response is BadRequest
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is BadRequest
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                // Unauthorized bodies use their own error type, unlike the other error statuses,
                // which share ErrorMessage.
                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Unauthorized
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Forbidden
            /// </summary>
            /// <returns></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Forbidden
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Forbidden
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data when the API response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is InternalServerError
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            /// <summary>
            /// Logs the status that was expected so a failed parse can be told apart from a
            /// non-matching status.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A <see cref="IDeleteTransactionApiResponse"/>
        /// </summary>
        public class DeleteTransactionApiResponse : ApiResponse, IDeleteTransactionApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<DeleteTransactionApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="DeleteTransactionApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DeleteTransactionApiResponse(ILogger<DeleteTransactionApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // No Ok accessor exists for this response; a 200 is checked only through IsOk.
                Logger = logger;
            }

            /// <summary>
            /// Checks if the Api response is Ok
            /// </summary>
            /// <returns></returns>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Checks if the Api response is BadRequest
            /// </summary>
            /// <returns></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data when the API response is BadRequest
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is BadRequest
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Unauthorized
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Forbidden
            /// </summary>
            /// <returns></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Forbidden
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Forbidden
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is NotFound
            /// </summary>
            /// <returns></returns>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when the API response is NotFound
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is NotFound
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data when the API response is UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is UnprocessableContent
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data when the API response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is InternalServerError
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A <see cref="IEditMultipleTransactionsApiResponse"/>
        /// </summary>
        public class EditMultipleTransactionsApiResponse : ApiResponse, IEditMultipleTransactionsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<EditMultipleTransactionsApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="EditMultipleTransactionsApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public EditMultipleTransactionsApiResponse(ILogger<EditMultipleTransactionsApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Checks if the Api response is Ok
            /// </summary>
            /// <returns></returns>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Ok
            /// </summary>
            /// <returns></returns>
            public IdentifierList? Ok()
            {
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<IdentifierList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Ok
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out IdentifierList? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is BadRequest
            /// </summary>
            /// <returns></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data when the API response is BadRequest
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is BadRequest
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Unauthorized
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Forbidden
            /// </summary>
            /// <returns></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Forbidden
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Forbidden
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is NotFound
            /// </summary>
            /// <returns></returns>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when the API response is NotFound
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is NotFound
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data when the API response is UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is UnprocessableContent
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data when the API response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is InternalServerError
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A <see cref="IEditTransactionApiResponse"/>
        /// </summary>
        public class EditTransactionApiResponse : ApiResponse, IEditTransactionApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<EditTransactionApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="EditTransactionApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public EditTransactionApiResponse(ILogger<EditTransactionApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Checks if the Api response is Ok
            /// </summary>
            /// <returns></returns>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Ok
            /// </summary>
            /// <returns></returns>
            public Transaction? Ok()
            {
                if (!IsOk)
                    return null;

                // A successful edit returns the updated transaction, parsed from the body.
                return JsonSerializer.Deserialize<Transaction>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Ok
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Transaction? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is BadRequest
            /// </summary>
            /// <returns></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data when the API response is BadRequest
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is BadRequest
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Unauthorized
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Forbidden
            /// </summary>
            /// <returns></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Forbidden
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Forbidden
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is NotFound
            /// </summary>
            /// <returns></returns>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when the API response is NotFound
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is NotFound
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data when the API response is UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is UnprocessableContent
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data when the API response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is InternalServerError
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A <see cref="IGetAndSearchAllTransactionsApiResponse"/>
        /// </summary>
        public class GetAndSearchAllTransactionsApiResponse : ApiResponse, IGetAndSearchAllTransactionsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<GetAndSearchAllTransactionsApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="GetAndSearchAllTransactionsApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetAndSearchAllTransactionsApiResponse(ILogger<GetAndSearchAllTransactionsApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Checks if the Api response is Ok
            /// </summary>
            /// <returns></returns>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Ok
            /// </summary>
            /// <returns></returns>
            public PageableTransactionList? Ok()
            {
                // A 200 body is parsed as a paged list; the page and perPage sent with the request
                // decide which slice it holds.
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<PageableTransactionList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Ok
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out PageableTransactionList? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is BadRequest
            /// </summary>
            /// <returns></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data when the API response is BadRequest
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is BadRequest
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Unauthorized
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Forbidden
            /// </summary>
            /// <returns></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Forbidden
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Forbidden
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data when the API response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is InternalServerError
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A <see cref="IGetTransactionApiResponse"/>
        /// </summary>
        public class GetTransactionApiResponse : ApiResponse, IGetTransactionApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<GetTransactionApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="GetTransactionApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetTransactionApiResponse(ILogger<GetTransactionApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Checks if the Api response is Ok
            /// </summary>
            /// <returns></returns>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Ok
            /// </summary>
            /// <returns></returns>
            public Transaction? Ok()
            {
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<Transaction>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Ok
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Transaction? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is BadRequest
            /// </summary>
            /// <returns></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data when the API response is BadRequest
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is BadRequest
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Unauthorized
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Forbidden
            /// </summary>
            /// <returns></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Forbidden
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Forbidden
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is NotFound
            /// </summary>
            /// <returns></returns>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when the API response is NotFound
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is NotFound
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data when the API response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is InternalServerError
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A <see cref="IRestoreTransactionApiResponse"/>
        /// </summary>
        public class RestoreTransactionApiResponse : ApiResponse, IRestoreTransactionApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<RestoreTransactionApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="RestoreTransactionApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RestoreTransactionApiResponse(ILogger<RestoreTransactionApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Checks if the Api response is Ok
            /// </summary>
            /// <returns></returns>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Ok
            /// </summary>
            /// <returns></returns>
            public Transaction? Ok()
            {
                if (!IsOk)
                    return null;

                // A successful restore returns the transaction as it was after import.
                return JsonSerializer.Deserialize<Transaction>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Ok
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Transaction? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is BadRequest
            /// </summary>
            /// <returns></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data when the API response is BadRequest
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is BadRequest
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Unauthorized
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Forbidden
            /// </summary>
            /// <returns></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Forbidden
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Forbidden
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is NotFound
            /// </summary>
            /// <returns></returns>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when the API response is NotFound
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is NotFound
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data when the API response is UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is UnprocessableContent
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data when the API response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is InternalServerError
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A <see cref="ISplitTransactionApiResponse"/>
        /// </summary>
        public class SplitTransactionApiResponse : ApiResponse, ISplitTransactionApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<SplitTransactionApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="SplitTransactionApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SplitTransactionApiResponse(ILogger<SplitTransactionApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Checks if the Api response is Ok
            /// </summary>
            /// <returns></returns>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Ok
            /// </summary>
            /// <returns></returns>
            public Transaction? Ok()
            {
                if (!IsOk)
                    return null;

                // A successful split returns the transaction parsed from the body.
                return JsonSerializer.Deserialize<Transaction>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Ok
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Transaction? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is BadRequest
            /// </summary>
            /// <returns></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data when the API response is BadRequest
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is BadRequest
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Unauthorized
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Forbidden
            /// </summary>
            /// <returns></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Forbidden
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Forbidden
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is NotFound
            /// </summary>
            /// <returns></returns>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when the API response is NotFound
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is NotFound
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data when the API response is UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is UnprocessableContent
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data when the API response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is InternalServerError
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A <see cref="ITriggerCategorizationApiResponse"/>
        /// </summary>
        public class TriggerCategorizationApiResponse : ApiResponse, ITriggerCategorizationApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<TriggerCategorizationApiResponse> Logger { get; }

            /// <summary>
            /// The <see cref="TriggerCategorizationApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public TriggerCategorizationApiResponse(ILogger<TriggerCategorizationApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // As with single delete, a 200 here carries no typed body accessor; only IsOk is
                // offered.
                Logger = logger;
            }

            /// <summary>
            /// Checks if the Api response is Ok
            /// </summary>
            /// <returns></returns>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Checks if the Api response is BadRequest
            /// </summary>
            /// <returns></returns>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the data when the API response is BadRequest
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is BadRequest
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Unauthorized
            /// </summary>
            /// <returns></returns>
            public BadCredentialsError? Unauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<BadCredentialsError>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Unauthorized
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is Forbidden
            /// </summary>
            /// <returns></returns>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Returns the data when the API response is Forbidden
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? Forbidden()
            {
                if (!IsForbidden)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is Forbidden
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = Forbidden();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Forbidden);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is NotFound
            /// </summary>
            /// <returns></returns>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when the API response is NotFound
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? NotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is NotFound
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Returns the data when the API response is UnprocessableContent
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? UnprocessableContent()
            {
                if (!IsUnprocessableContent)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is UnprocessableContent
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnprocessableContent([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.UnprocessableEntity);
                }

                return result != null;
            }
            /// <summary>
            /// Checks if the Api response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public bool IsInternalServerError => HttpStatusCode.InternalServerError == StatusCode;

            /// <summary>
            /// Returns the data when the API response is InternalServerError
            /// </summary>
            /// <returns></returns>
            public ErrorMessage? InternalServerError()
            {
                if (!IsInternalServerError)
                    return null;

                return JsonSerializer.Deserialize<ErrorMessage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the API response is InternalServerError
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
            {
                result = null;
                try
                {
                    result = InternalServerError();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.InternalServerError);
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
