using Microsoft.Extensions.Logging;
using io.zaldatec.common.Api;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface IPendingTransactionsApi : IApi
    {
        /// <summary>
        /// Raised by this client around its calls, so handlers attached here see the outcome of
        /// every operation on this interface. Each operation comes in two forms: the plain one and
        /// an OrDefault one with the same parameters. The result contract tells which HTTP outcome
        /// was produced, so callers branch on its Is flags rather than on the status code. Every
        /// Option parameter left at default is treated as unset and is not the same as passing an
        /// empty list or zero; ids and accountIds narrow the search, while page, perPage and order
        /// shape the paging. The xRequestId value, when given, travels with the request, which lets
        /// one call be matched across logs.
        /// </summary>
        PendingTransactionsApiEvents Events { get; }
        /// <summary>
        /// Get and search all pending transactions
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="accountIds"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetAndSearchAllPendingTransactionsApiResponse> GetAndSearchAllPendingTransactionsAsync(common.Client.Option<System.Collections.Generic.List<long>> ids = default, common.Client.Option<System.Collections.Generic.List<long>> accountIds = default, common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get and search all pending transactions
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="accountIds"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetAndSearchAllPendingTransactionsApiResponse> GetAndSearchAllPendingTransactionsOrDefaultAsync(common.Client.Option<System.Collections.Generic.List<long>> ids = default, common.Client.Option<System.Collections.Generic.List<long>> accountIds = default, common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get pending transaction
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetPendingTransactionApiResponse> GetPendingTransactionAsync(long id, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get pending transaction
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetPendingTransactionApiResponse> GetPendingTransactionOrDefaultAsync(long id, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);
    }

}
