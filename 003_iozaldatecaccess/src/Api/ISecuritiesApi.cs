using Microsoft.Extensions.Logging;
using io.zaldatec.common.Api;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface ISecuritiesApi : IApi
    {
        /// <summary>
        /// Raised by this client around its calls, so handlers attached here see the outcome of
        /// every operation on this interface. Search calls take ids, a free-text search, accountIds
        /// and paging; each Option left at default counts as unset and is not the same as an empty
        /// value. The plain form and the OrDefault form of each operation take identical parameters
        /// and return the same result contract. Callers read the HTTP outcome from the Is flags on
        /// that contract. A single security is fetched by its long id, and xRequestId, when given,
        /// ties the call together across logs.
        /// </summary>
        SecuritiesApiEvents Events { get; }
        /// <summary>
        /// Get and search all securities
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="search"></param>
        /// <param name="accountIds"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetAndSearchAllSecuritiesApiResponse> GetAndSearchAllSecuritiesAsync(common.Client.Option<System.Collections.Generic.List<long>> ids = default, common.Client.Option<string> search = default, common.Client.Option<System.Collections.Generic.List<long>> accountIds = default, common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get and search all securities
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="search"></param>
        /// <param name="accountIds"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetAndSearchAllSecuritiesApiResponse> GetAndSearchAllSecuritiesOrDefaultAsync(common.Client.Option<System.Collections.Generic.List<long>> ids = default, common.Client.Option<string> search = default, common.Client.Option<System.Collections.Generic.List<long>> accountIds = default, common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get security
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetSecurityApiResponse> GetSecurityAsync(long id, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get security
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetSecurityApiResponse> GetSecurityOrDefaultAsync(long id, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);
    }

}
