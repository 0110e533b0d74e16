using Microsoft.Extensions.Logging;
using io.zaldatec.common.Api;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface ITPPCertificatesApi : IApi
    {
        /// <summary>
        /// Raised by this client around its calls, so handlers attached here see the outcome of
        /// every operation on this interface. DeleteCertificate takes xHTTPMethodOverride as an
        /// Option. Its own documentation says the header must be set to DELETE and calls it
        /// required, even though the parameter defaults to unset. A caller who omits it therefore
        /// relies on the value being supplied elsewhere. Certificates are created from
        /// TppCertificateParams and identified afterwards by a long id. GetAllCertificates has only
        /// paging and order, with no filters. Each operation has a plain and an OrDefault form with
        /// the same parameters, and the HTTP outcome is read from the Is flags on the returned
        /// result contract. Setting xRequestId lets a single call be followed across logs.
        /// </summary>
        TPPCertificatesApiEvents Events { get; }
        /// <summary>
        /// Create new certificate
        /// </summary>
        /// <param name="tppCertificateParams"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<ICreateNewCertificateApiResponse> CreateNewCertificateAsync(access.Model.TppCertificateParams tppCertificateParams, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Create new certificate
        /// </summary>
        /// <param name="tppCertificateParams"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<ICreateNewCertificateApiResponse> CreateNewCertificateOrDefaultAsync(access.Model.TppCertificateParams tppCertificateParams, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Delete certificate
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xHTTPMethodOverride">Set this header to &#x60;DELETE&#x60; to override the HTTP method from &#x60;GET&#x60; to <br/> <code>DELETE</code> to ensure proper caching. Required.</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IDeleteCertificateApiResponse> DeleteCertificateAsync(long id, common.Client.Option<string> xHTTPMethodOverride = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Delete certificate
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xHTTPMethodOverride">Set this header to &#x60;DELETE&#x60; to override the HTTP method from &#x60;GET&#x60; to <br/> <code>DELETE</code> to ensure proper caching. Required.</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IDeleteCertificateApiResponse> DeleteCertificateOrDefaultAsync(long id, common.Client.Option<string> xHTTPMethodOverride = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get all certificates
        /// </summary>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetAllCertificatesApiResponse> GetAllCertificatesAsync(common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get all certificates
        /// </summary>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetAllCertificatesApiResponse> GetAllCertificatesOrDefaultAsync(common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get certificate
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetCertificateApiResponse> GetCertificateAsync(long id, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get certificate
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetCertificateApiResponse> GetCertificateOrDefaultAsync(long id, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);
    }

}
