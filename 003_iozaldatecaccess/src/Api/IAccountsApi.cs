/*
 * Declares the asynchronous contract for accounts: deleting one or all, editing one, fetching one,
 * searching all and reading daily balances. Each operation comes as a pair, an Async method and an
 * OrDefaultAsync method with identical parameters and response type, so a caller can switch
 * between the two without changing arguments. Optional inputs are wrapped in Option<T> and default
 * to default, required ones are plain values, and every method ends with xRequestId and then a
 * CancellationToken.
 */
namespace io.zaldatec.access.Api;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using io.zaldatec.common.Api;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

public interface IAccountsApi : IApi
{
    /// <summary>
    /// Exposes an AccountsApiEvents object, the only property this interface adds to IApi.
    /// </summary>
    AccountsApiEvents Events { get; }

    /// <summary>
    /// The two delete pairs are the only methods here that take pSUIPAddress, pSUDeviceOS and
    /// pSUUserAgent. Together with the edit pair, they are also the only ones that take
    /// xHTTPMethodOverride; the read methods take neither.
    /// </summary>
    Task<IDeleteAccountApiResponse> DeleteAccountAsync(long id, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Same signature as DeleteAccountAsync, so which of the two names a caller uses does not
    /// change how arguments are passed.
    /// </summary>
    Task<IDeleteAccountApiResponse> DeleteAccountOrDefaultAsync(long id, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IDeleteAllAccountsApiResponse> DeleteAllAccountsAsync(Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IDeleteAllAccountsApiResponse> DeleteAllAccountsOrDefaultAsync(Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// accountParams is a required, non-Option argument placed right after id, so an edit cannot be
    /// issued without a body object.
    /// </summary>
    Task<IEditAccountApiResponse> EditAccountAsync(long id, AccountParams accountParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IEditAccountApiResponse> EditAccountOrDefaultAsync(long id, AccountParams accountParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IGetAccountApiResponse> GetAccountAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IGetAccountApiResponse> GetAccountOrDefaultAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// The list filters are Option&lt;List&lt;...&gt;?&gt;, with the list type inside marked
    /// nullable. The date and balance bounds are non-nullable DateOnly and decimal inside Option.
    /// Unlike GetDailyBalances, this search has no page, perPage or order parameters.
    /// </summary>
    Task<IGetAndSearchAllAccountsApiResponse> GetAndSearchAllAccountsAsync(Option<List<long>?> ids = default, Option<string?> search = default, Option<List<string>?> accountTypes = default, Option<List<long>?> bankConnectionIds = default, Option<DateOnly> minLastSuccessfulUpdate = default, Option<DateOnly> maxLastSuccessfulUpdate = default, Option<decimal> minBalance = default, Option<decimal> maxBalance = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IGetAndSearchAllAccountsApiResponse> GetAndSearchAllAccountsOrDefaultAsync(Option<List<long>?> ids = default, Option<string?> search = default, Option<List<string>?> accountTypes = default, Option<List<long>?> bankConnectionIds = default, Option<DateOnly> minLastSuccessfulUpdate = default, Option<DateOnly> maxLastSuccessfulUpdate = default, Option<decimal> minBalance = default, Option<decimal> maxBalance = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// The only account call with paging and ordering: page and perPage are plain ints and order is
    /// a list of strings. This signature fixes no range or format for any of them.
    /// </summary>
    Task<IGetDailyBalancesApiResponse> GetDailyBalancesAsync(Option<List<long>?> accountIds = default, Option<DateOnly> startDate = default, Option<DateOnly> endDate = default, Option<bool> withProjection = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IGetDailyBalancesApiResponse> GetDailyBalancesOrDefaultAsync(Option<List<long>?> accountIds = default, Option<DateOnly> startDate = default, Option<DateOnly> endDate = default, Option<bool> withProjection = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
}
