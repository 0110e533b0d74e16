using Microsoft.Extensions.Logging;
using io.zaldatec.common.Api;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface IStandingOrdersApi : IApi
    {
        StandingOrdersApiEvents Events { get; }
        /// <summary>
        /// Create standing order
        /// </summary>
        /// <param name="createStandingOrderParams"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<ICreateStandingOrderApiResponse> CreateStandingOrderAsync(access.Model.CreateStandingOrderParams createStandingOrderParams, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Create standing order
        /// </summary>
        /// <param name="createStandingOrderParams"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<ICreateStandingOrderApiResponse> CreateStandingOrderOrDefaultAsync(access.Model.CreateStandingOrderParams createStandingOrderParams, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get bank side standing orders
        /// </summary>
        /// <param name="accountIds"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetBankSideStandingOrdersApiResponse> GetBankSideStandingOrdersAsync(common.Client.Option<System.Collections.Generic.List<long>> accountIds = default, common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get bank side standing orders
        /// </summary>
        /// <param name="accountIds"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetBankSideStandingOrdersApiResponse> GetBankSideStandingOrdersOrDefaultAsync(common.Client.Option<System.Collections.Generic.List<long>> accountIds = default, common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get and search all standing orders
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="accountIds"></param>
        /// <param name="minAmount"></param>
        /// <param name="maxAmount"></param>
        /// <param name="status"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetStandingOrdersApiResponse> GetStandingOrdersAsync(common.Client.Option<System.Collections.Generic.List<long>> ids = default, common.Client.Option<System.Collections.Generic.List<long>> accountIds = default, common.Client.Option<decimal> minAmount = default, common.Client.Option<decimal> maxAmount = default, common.Client.Option<System.Collections.Generic.List<string>> status = default, common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get and search all standing orders
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="accountIds"></param>
        /// <param name="minAmount"></param>
        /// <param name="maxAmount"></param>
        /// <param name="status"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetStandingOrdersApiResponse> GetStandingOrdersOrDefaultAsync(common.Client.Option<System.Collections.Generic.List<long>> ids = default, common.Client.Option<System.Collections.Generic.List<long>> accountIds = default, common.Client.Option<decimal> minAmount = default, common.Client.Option<decimal> maxAmount = default, common.Client.Option<System.Collections.Generic.List<string>> status = default, common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Submit standing order
        /// </summary>
        /// <param name="submitStandingOrderParams"></param>
        /// <param name="pSUIPAddress"></param>
        /// <param name="pSUDeviceOS"></param>
        /// <param name="pSUUserAgent"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<ISubmitStandingOrderApiResponse> SubmitStandingOrderAsync(access.Model.SubmitStandingOrderParams submitStandingOrderParams, common.Client.Option<string> pSUIPAddress = default, common.Client.Option<string> pSUDeviceOS = default, common.Client.Option<string> pSUUserAgent = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Submit standing order
        /// </summary>
        /// <param name="submitStandingOrderParams"></param>
        /// <param name="pSUIPAddress"></param>
        /// <param name="pSUDeviceOS"></param>
        /// <param name="pSUUserAgent"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<ISubmitStandingOrderApiResponse> SubmitStandingOrderOrDefaultAsync(access.Model.SubmitStandingOrderParams submitStandingOrderParams, common.Client.Option<string> pSUIPAddress = default, common.Client.Option<string> pSUDeviceOS = default, common.Client.Option<string> pSUUserAgent = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);
    }

}
