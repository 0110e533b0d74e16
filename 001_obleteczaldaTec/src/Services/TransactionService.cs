/*
 * Wraps the generated TransactionsApi client so callers can read, search, edit and delete
 * transactions with their own access token. Each public method builds a fresh API instance bound
 * to the request's token and turns nullable request fields into Option values, where default means
 * "not sent". It awaits the call, lets ThrowOnError act on the response, then maps the Ok payload
 * to a contract response carrying the X-Request-ID header value. The HttpClient, logger factory
 * and JSON options come from the constructor and are shared by every call. When the response or
 * its payload is null, the method returns Success = false with "Response is null" instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Mapping;
using io.zaldatec.access.Api;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using Microsoft.Extensions.Logging;

namespace obletec.zaldaTec.Services;

/// <summary>
/// Holds no per-user state, so one instance can serve requests with different tokens; the token
/// travels in each request object.
/// </summary>
public class TransactionService
{
    /// <summary>
    /// Kept so each API instance built per call gets its own typed logger and the factory itself.
    /// </summary>
    private readonly ILoggerFactory _loggerFactory;
    private readonly HttpClient _httpClient;
    /// <summary>
    /// Passed unchanged to every TransactionsApi so all calls share one serialization setup.
    /// </summary>
    private readonly JsonSerializerOptionsProvider _jsonOptionsProvider;
    private readonly ILogger<TransactionService> _logger;

    /// <summary>
    /// Every dependency is resolved once here, so the methods do no further setup.
    /// </summary>
    public TransactionService(
        ILoggerFactory loggerFactory,
        IHttpClientFactory httpClientFactory,
        JsonSerializerOptionsProvider jsonOptionsProvider)
    {
        _loggerFactory      = loggerFactory;
        _logger             = loggerFactory.CreateLogger<TransactionService>();
        _jsonOptionsProvider = jsonOptionsProvider;
        // The named "zaldatec" client is created once and kept for the life of this service. Its
        // base address and handlers come from that registration.
        _httpClient         = httpClientFactory.CreateClient("zaldatec");
    }

    /// <summary>
    /// Builds a new client per call so the given token is held only by that call's
    /// StaticTokenProvider and never by shared state. The HttpClient and JSON options are reused,
    /// while a new TransactionsApiEvents is created each time.
    /// </summary>
    private TransactionsApi GetApiWithUserCredentials(string accessToken) =>
        new(
            _loggerFactory.CreateLogger<TransactionsApi>(),
            _loggerFactory,
            _httpClient,
            _jsonOptionsProvider,
            new TransactionsApiEvents(),
            new StaticTokenProvider(accessToken));

    // ── GET SINGLE TRANSACTION ───────────────────────────────────────────────

    public async Task<IGetTransactionResponse> GetTransactionAsync(
        GetTransactionRequest request,
        CancellationToken token = default)
    {
        var api      = GetApiWithUserCredentials(request.AuthToken);
        // Only the id is sent; the second argument is left as default, so that optional value is
        // not passed.
        var response = await api.GetTransactionOrDefaultAsync(request.Id, default, token);

        // The null-conditional means a null response skips ThrowOnError and reaches the ok == null
        // branch below.
        response?.ThrowOnError();

        // Stays null when the response is null, so the failure response below may carry no request
        // id.
        var requestId = response?.GetXRequestId();
        var ok        = response?.Ok();

        // Covers both a null response and a response whose Ok() gave no payload.
        if (ok == null)
        {
            return new GetTransactionResponse(requestId)
            {
                Success      = false,
                ErrorMessage = "Response is null"
            };
        }

        // The mapping extension builds the contract response from the payload and attaches the
        // request id.
        return ok.ToGetTransactionResponse(requestId);
    }

    // ── GET ALL TRANSACTIONS ─────────────────────────────────────────────────

    public async Task<IGetTransactionsResponse> GetTransactionsAsync(
        GetTransactionsRequest request,
        CancellationToken token = default)
    {
        var api = GetApiWithUserCredentials(request.AuthToken);

        // Arguments are positional and must follow the API's parameter order exactly. A filter is
        // sent only when set. Null or empty strings for SearchText, Counterpart and Purpose count
        // as absent, but a non-null empty list is still sent. Currency is sent as its enum name,
        // and Direction as its lower-cased name, so a member named Income would go out as
        // "income".
        var response = await api.GetAndSearchAllTransactionsOrDefaultAsync(
            request.View,
            request.Ids == null ? default : new Option<List<long>>(request.Ids),
            string.IsNullOrEmpty(request.SearchText) ? default : new Option<string>(request.SearchText),
            string.IsNullOrEmpty(request.Counterpart) ? default : new Option<string>(request.Counterpart),
            string.IsNullOrEmpty(request.Purpose) ? default : new Option<string>(request.Purpose),
            request.Currency == null ? default(Option<string>) : new Option<string>(request.Currency.Value.ToString()),
            request.AccountIds == null ? default : new Option<List<long>>(request.AccountIds),
            request.MinBankBookingDate == null ? default(Option<DateOnly>) : new Option<DateOnly>(request.MinBankBookingDate.Value),
            request.MaxBankBookingDate == null ? default(Option<DateOnly>) : new Option<DateOnly>(request.MaxBankBookingDate.Value),
            request.MinZaldatecBookingDate == null ? default(Option<DateOnly>) : new Option<DateOnly>(request.MinZaldatecBookingDate.Value),
            request.MaxZaldatecBookingDate == null ? default(Option<DateOnly>) : new Option<DateOnly>(request.MaxZaldatecBookingDate.Value),
            request.MinAmount == null ? default(Option<decimal>) : new Option<decimal>(request.MinAmount.Value),
            request.MaxAmount == null ? default(Option<decimal>) : new Option<decimal>(request.MaxAmount.Value),
            request.Direction == null ? default(Option<string>) : new Option<string>(request.Direction.Value.ToString().ToLower()),
            request.LabelIds == null ? default : new Option<List<long>>(request.LabelIds),
            request.CategoriesIds == null ? default : new Option<List<long>>(request.CategoriesIds),
            request.IncludeChildCategories == null ? default(Option<bool>) : new Option<bool>(request.IncludeChildCategories.Value),
            request.IsNew == null ? default(Option<bool>) : new Option<bool>(request.IsNew.Value),
            request.IsPotentialDuplicate == null ? default(Option<bool>) : new Option<bool>(request.IsPotentialDuplicate.Value),
            request.IsAdjustingEntry == null ? default(Option<bool>) : new Option<bool>(request.IsAdjustingEntry.Value),
            request.MinImportDate == null ? default(Option<DateOnly>) : new Option<DateOnly>(request.MinImportDate.Value),
            request.MaxImportDate == null ? default(Option<DateOnly>) : new Option<DateOnly>(request.MaxImportDate.Value),
            request.Page == null ? default(Option<int>) : new Option<int>(request.Page.Value),
            request.PerPage == null ? default(Option<int>) : new Option<int>(request.PerPage.Value),
            request.Order == null ? default : new Option<List<string>>(request.Order),
            default, // X-Request-ID
            token);

        // Same handling as the single-item call: a null response is not thrown on and is reported
        // below as a failure.
        response?.ThrowOnError();

        var requestId = response?.GetXRequestId();
        var ok        = response?.Ok();

        if (ok == null)
        {
            return new GetTransactionsResponse(requestId)
            {
                Success      = false,
                ErrorMessage = "Response is null"
            };
        }

        // Maps the list payload with the request id, like the search-since method.
        return ok.ToGetTransactionsResponse(requestId);
    }

    // ── GET TRANSACTIONS SINCE (userView filter) ─────────────────────────────

    public async Task<IGetTransactionsResponse> GetTransactionsSinceAsync(
        GetTransactionsSinceRequest request,
        CancellationToken token = default)
    {
        // Uses the same search endpoint as GetTransactionsAsync but with a fixed set of filters.
        var api = GetApiWithUserCredentials(request.AuthToken);

        // The view is fixed to "userView". MinBankBookingDate and IsNew are always sent, because
        // they are read without a null check. Only search text, account ids and paging are
        // optional here, and every other slot is default, labelled by the trailing comments.
        var response = await api.GetAndSearchAllTransactionsOrDefaultAsync(
            "userView",
            default,
            string.IsNullOrEmpty(request.SearchText) ? default : new Option<string>(request.SearchText),
            default, // counterpart
            default, // purpose
            default, // currency
            request.AccountIds == null ? default : new Option<List<long>>(request.AccountIds),
            new Option<DateOnly>(request.MinBankBookingDate),
            default, // maxBankBookingDate
            default, // minZaldatecBookingDate
            default, // maxZaldatecBookingDate
            default, // minAmount
            default, // maxAmount
            default, // direction
            default, // labelIds
            default, // categoriesIds
            default, // includeChildCategories
            new Option<bool>(request.IsNew),
            default, // isPotentialDuplicate
            default, // isAdjustingEntry
            default, // minImportDate
            default, // maxImportDate
            request.Page == null ? default(Option<int>) : new Option<int>(request.Page.Value),
            request.PerPage == null ? default(Option<int>) : new Option<int>(request.PerPage.Value),
            default, // order
            default, // X-Request-ID
            token);

        // Runs before the payload is read, matching the other methods.
        response?.ThrowOnError();

        var requestId = response?.GetXRequestId();
        var ok        = response?.Ok();

        if (ok == null)
        {
            return new GetTransactionsResponse(requestId)
            {
                Success      = false,
                ErrorMessage = "Response is null"
            };
        }

        // Reuses the same list mapping, so callers get the same response type as from a full
        // search.
        return ok.ToGetTransactionsResponse(requestId);
    }

    // ── EDIT TRANSACTION ─────────────────────────────────────────────────────

    public async Task<IEditTransactionResponse> EditTransactionAsync(
        EditTransactionRequest request,
        CancellationToken token = default)
    {
        // The token is bound to this call's client only.
        var api    = GetApiWithUserCredentials(request.AuthToken);
        // A null request field becomes a default Option and is not set in the params. Values that
        // are set are wrapped as nullable types to match the params' Option<bool?> and
        // Option<long?> fields.
        var params_ = new UpdateTransactionsParams(
            request.IsNew == null        ? default(Option<bool?>)        : new Option<bool?>(request.IsNew.Value),
            request.IsPotentialDuplicate == null ? default(Option<bool?>) : new Option<bool?>(request.IsPotentialDuplicate.Value),
            request.CategoryId == null   ? default(Option<long?>)        : new Option<long?>(request.CategoryId.Value),
            request.TrainCategorization == null ? default(Option<bool?>) : new Option<bool?>(request.TrainCategorization.Value),
            request.LabelIds == null     ? default : new Option<List<long>>(request.LabelIds));

        // The two default arguments before the token leave those optional values unsent.
        var response = await api.EditTransactionAsync(
            request.Id, params_, default, default, token);

        // A null response skips this and is reported as a failure below.
        response?.ThrowOnError();

        var requestId = response?.GetXRequestId();
        var ok        = response?.Ok();

        if (ok == null)
        {
            return new EditTransactionResponse(requestId)
            {
                Success      = false,
                ErrorMessage = "Response is null"
            };
        }

        // Maps the edited transaction payload together with the request id.
        return ok.ToEditTransactionResponse(requestId);
    }

    // ── EDIT MULTIPLE TRANSACTIONS ────────────────────────────────────────────

    public async Task<IEditTransactionsResponse> EditMultipleTransactionsAsync(
        EditTransactionsRequest request,
        CancellationToken token = default)
    {
        var api    = GetApiWithUserCredentials(request.AuthToken);
        // Same pattern as the single edit, plus Ids and AccountIds lists. Each list is sent only
        // when non-null, so passing neither leaves both unset.
        var params_ = new UpdateMultipleTransactionsParams(
            request.IsNew == null               ? default(Option<bool?>)       : new Option<bool?>(request.IsNew.Value),
            request.IsPotentialDuplicate == null ? default(Option<bool?>)       : new Option<bool?>(request.IsPotentialDuplicate.Value),
            request.CategoryId == null          ? default(Option<long?>)         : new Option<long?>(request.CategoryId.Value),
            request.TrainCategorization == null ? default(Option<bool?>)         : new Option<bool?>(request.TrainCategorization.Value),
            request.LabelIds == null            ? default : new Option<List<long>>(request.LabelIds),
            request.Ids == null                 ? default : new Option<List<long>>(request.Ids),
            request.AccountIds == null          ? default : new Option<List<long>>(request.AccountIds));

        // No id goes in the path here; all selection data travels inside params_.
        var response = await api.EditMultipleTransactionsAsync(params_, default, default, token);

        response?.ThrowOnError();

        var requestId  = response?.GetXRequestId();
        // The Ok payload of this call is mapped through ToEditTransactionsResponse rather than a
        // transaction mapper.
        var identifiers = response?.Ok();

        if (identifiers == null)
        {
            return new EditTransactionsResponse(requestId)
            {
                Success      = false,
                ErrorMessage = "Response is null"
            };
        }

        // The mapper receives the request id so it appears on the returned response.
        return identifiers.ToEditTransactionsResponse(requestId);
    }

    // ── DELETE TRANSACTION ───────────────────────────────────────────────────

    public async Task<IDeleteTransactionResponse> DeleteTransactionAsync(
        DeleteTransactionRequest request,
        CancellationToken token = default)
    {
        var api      = GetApiWithUserCredentials(request.AuthToken);
        // The two defaults before the token leave those optional arguments unsent.
        var response = await api.DeleteTransactionOrDefaultAsync(request.Id,default,default,  token);

        response?.ThrowOnError();
        
        var requestId = response?.GetXRequestId();
        // Checks the response itself rather than an Ok payload, since only IsOk is read below.
        if (response == null)
        {
            return new DeleteTransactionResponse(requestId)
            {
                Success      = false,
                ErrorMessage = "Response is null"
            };
        }
        
        // Success simply mirrors IsOk; when it is false no ErrorMessage is set.
        return new DeleteTransactionResponse(requestId)
        {
            Success      = response.IsOk,
        };
    }
}
