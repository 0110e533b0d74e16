using Microsoft.Extensions.Logging;
using io.zaldatec.common.Api;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface ITPPCredentialsApi : IApi
    {
        TPPCredentialsApiEvents Events { get; }
        /// <summary>
        /// Create TPP credential
        /// </summary>
        /// <param name="tppCredentialsParams"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<ICreateTppCredentialApiResponse> CreateTppCredentialAsync(access.Model.TppCredentialsParams tppCredentialsParams, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Create TPP credential
        /// </summary>
        /// <param name="tppCredentialsParams"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<ICreateTppCredentialApiResponse> CreateTppCredentialOrDefaultAsync(access.Model.TppCredentialsParams tppCredentialsParams, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Delete TPP credential
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xHTTPMethodOverride">Set this header to &#x60;DELETE&#x60; to override the HTTP method from &#x60;GET&#x60; to <br/> <code>DELETE</code> to ensure proper caching. Required.</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IDeleteTppCredentialApiResponse> DeleteTppCredentialAsync(long id, common.Client.Option<string> xHTTPMethodOverride = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Delete TPP credential
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xHTTPMethodOverride">Set this header to &#x60;DELETE&#x60; to override the HTTP method from &#x60;GET&#x60; to <br/> <code>DELETE</code> to ensure proper caching. Required.</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IDeleteTppCredentialApiResponse> DeleteTppCredentialOrDefaultAsync(long id, common.Client.Option<string> xHTTPMethodOverride = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Edit TPP credential
        /// </summary>
        /// <param name="id"></param>
        /// <param name="editTppCredentialParams"></param>
        /// <param name="xHTTPMethodOverride">Set this header to &#x60;PATCH&#x60; to override the HTTP method from &#x60;GET&#x60; to <br/> <code>PATCH</code> to ensure proper caching. Required.</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IEditTppCredentialApiResponse> EditTppCredentialAsync(long id, access.Model.EditTppCredentialParams editTppCredentialParams, common.Client.Option<string> xHTTPMethodOverride = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Edit TPP credential
        /// </summary>
        /// <param name="id"></param>
        /// <param name="editTppCredentialParams"></param>
        /// <param name="xHTTPMethodOverride">Set this header to &#x60;PATCH&#x60; to override the HTTP method from &#x60;GET&#x60; to <br/> <code>PATCH</code> to ensure proper caching. Required.</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IEditTppCredentialApiResponse> EditTppCredentialOrDefaultAsync(long id, access.Model.EditTppCredentialParams editTppCredentialParams, common.Client.Option<string> xHTTPMethodOverride = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get all TPP credentials
        /// </summary>
        /// <param name="search">JSON object containing search conditions. Can be combined with all other parameters.<br/> <br />Note that string search is case-sensitive. Additionally, for all strings except for client ids, a wildcard search is performed (e.g. a value of &#x60;test&#x60; will match all credentials that contain &#x60;test&#x60; as a substring in the specified field). Note that this wildcard behavior cannot be  overridden.  The following search criteria are accepted: <table align=\&quot;left\&quot; width=\&quot;65%\&quot;>    <thead>      <th width=\&quot;25%\&quot;>Field      </th>      <th width=\&quot;25%\&quot;>Type      </th>      <th>Description       </th>    </thead>    <tbody>      <tr>      <td><code>clientId</code></td>      <td><i>string</i></td>      <td>The credentials' client ID.      </td>      </tr>      <tr>      <td><code>name</code></td>      <td><i>string</i></td>      <td>The credentials' name.      </td>      </tr>      <tr>      <td><code>baseUrl</code></td>      <td><i>string</i></td>      <td>The credentials' base URL.      </td>      </tr>      <tr>      <td><code>usedInCorporateAccounts</code></td>      <td><i>boolean</i></td>      <td>The credentials can be used with TPP certificate-based logins of corporate customers      </td>      </tr>    </tbody>  </table></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetAllTppCredentialsApiResponse> GetAllTppCredentialsAsync(common.Client.Option<string> search = default, common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get all TPP credentials
        /// </summary>
        /// <param name="search">JSON object containing search conditions. Can be combined with all other parameters.<br/> <br />Note that string search is case-sensitive. Additionally, for all strings except for client ids, a wildcard search is performed (e.g. a value of &#x60;test&#x60; will match all credentials that contain &#x60;test&#x60; as a substring in the specified field). Note that this wildcard behavior cannot be  overridden.  The following search criteria are accepted: <table align=\&quot;left\&quot; width=\&quot;65%\&quot;>    <thead>      <th width=\&quot;25%\&quot;>Field      </th>      <th width=\&quot;25%\&quot;>Type      </th>      <th>Description       </th>    </thead>    <tbody>      <tr>      <td><code>clientId</code></td>      <td><i>string</i></td>      <td>The credentials' client ID.      </td>      </tr>      <tr>      <td><code>name</code></td>      <td><i>string</i></td>      <td>The credentials' name.      </td>      </tr>      <tr>      <td><code>baseUrl</code></td>      <td><i>string</i></td>      <td>The credentials' base URL.      </td>      </tr>      <tr>      <td><code>usedInCorporateAccounts</code></td>      <td><i>boolean</i></td>      <td>The credentials can be used with TPP certificate-based logins of corporate customers      </td>      </tr>    </tbody>  </table></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetAllTppCredentialsApiResponse> GetAllTppCredentialsOrDefaultAsync(common.Client.Option<string> search = default, common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get and search all TPP authentication groups
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="name"></param>
        /// <param name="bankBlz"></param>
        /// <param name="bankName"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetAndSearchTppAuthenticationGroupsApiResponse> GetAndSearchTppAuthenticationGroupsAsync(common.Client.Option<System.Collections.Generic.List<long>> ids = default, common.Client.Option<string> name = default, common.Client.Option<string> bankBlz = default, common.Client.Option<string> bankName = default, common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get and search all TPP authentication groups
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="name"></param>
        /// <param name="bankBlz"></param>
        /// <param name="bankName"></param>
        /// <param name="page"></param>
        /// <param name="perPage"></param>
        /// <param name="order"> (optional)</param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetAndSearchTppAuthenticationGroupsApiResponse> GetAndSearchTppAuthenticationGroupsOrDefaultAsync(common.Client.Option<System.Collections.Generic.List<long>> ids = default, common.Client.Option<string> name = default, common.Client.Option<string> bankBlz = default, common.Client.Option<string> bankName = default, common.Client.Option<int> page = default, common.Client.Option<int> perPage = default, common.Client.Option<System.Collections.Generic.List<string>> order = default, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get TPP credential
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetTppCredentialApiResponse> GetTppCredentialAsync(long id, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get TPP credential
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xRequestId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetTppCredentialApiResponse> GetTppCredentialOrDefaultAsync(long id, common.Client.Option<string> xRequestId = default, System.Threading.CancellationToken cancellationToken = default);
    }

}
