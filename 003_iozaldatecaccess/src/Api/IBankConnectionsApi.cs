/*
 * Declares the asynchronous contract for bank connections: connecting, removing and updating
 * interfaces, importing, editing, fetching and deleting connections, and deleting consents. Every
 * operation is offered as an Async and an OrDefaultAsync method with matching parameters and
 * response type. Connect, import, remove and update take the pSUIPAddress, pSUDeviceOS and
 * pSUUserAgent strings. The deletes take those strings plus xHTTPMethodOverride, edit takes only
 * xHTTPMethodOverride, and the reads take neither.
 */
namespace io.zaldatec.access.Api;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using io.zaldatec.common.Api;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

public interface IBankConnectionsApi : IApi
{
    /// <summary>
    /// Exposes a BankConnectionsApiEvents object, the only property added to IApi here.
    /// </summary>
    BankConnectionsApiEvents Events { get; }

    /// <summary>
    /// ConnectInterface, ImportBankConnection, RemoveInterface and UpdateBankConnection take no
    /// separate id; whatever they act on is carried by their params object alone.
    /// </summary>
    Task<IConnectInterfaceApiResponse> ConnectInterfaceAsync(ConnectInterfaceParams connectInterfaceParams, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IConnectInterfaceApiResponse> ConnectInterfaceOrDefaultAsync(ConnectInterfaceParams connectInterfaceParams, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes no id and no filter, only the optional pSU strings, xHTTPMethodOverride and
    /// xRequestId.
    /// </summary>
    Task<IDeleteAllBankConnectionsApiResponse> DeleteAllBankConnectionsAsync(Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IDeleteAllBankConnectionsApiResponse> DeleteAllBankConnectionsOrDefaultAsync(Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IDeleteBankConnectionApiResponse> DeleteBankConnectionAsync(long id, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IDeleteBankConnectionApiResponse> DeleteBankConnectionOrDefaultAsync(long id, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Needs both a long id and a bankingInterface string. The optional forceDeletion bool sits
    /// before the pSU strings, which shifts their positions compared with DeleteBankConnection, so
    /// they are best passed by name.
    /// </summary>
    Task<IDeleteConsentApiResponse> DeleteConsentAsync(long id, string bankingInterface, Option<bool> forceDeletion = default, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IDeleteConsentApiResponse> DeleteConsentOrDefaultAsync(long id, string bankingInterface, Option<bool> forceDeletion = default, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// editBankConnectionParams is an EditBankConnectionParams object, a separate type from the
    /// params used by connect, import, remove and update.
    /// </summary>
    Task<IEditBankConnectionApiResponse> EditBankConnectionAsync(long id, EditBankConnectionParams editBankConnectionParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IEditBankConnectionApiResponse> EditBankConnectionOrDefaultAsync(long id, EditBankConnectionParams editBankConnectionParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// ids is Option&lt;List&lt;long&gt;?&gt;, with the list type marked nullable. Unlike the bank
    /// and category searches, this list call has no paging or ordering parameters.
    /// </summary>
    Task<IGetAllBankConnectionsApiResponse> GetAllBankConnectionsAsync(Option<List<long>?> ids = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IGetAllBankConnectionsApiResponse> GetAllBankConnectionsOrDefaultAsync(Option<List<long>?> ids = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Fetches by a required long id; xRequestId is the only optional string.
    /// </summary>
    Task<IGetBankConnectionApiResponse> GetBankConnectionAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IGetBankConnectionApiResponse> GetBankConnectionOrDefaultAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Has the same optional tail as ConnectInterface: the three pSU strings, xRequestId, then the
    /// token.
    /// </summary>
    Task<IImportBankConnectionApiResponse> ImportBankConnectionAsync(ImportBankConnectionParams importBankConnectionParams, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IImportBankConnectionApiResponse> ImportBankConnectionOrDefaultAsync(ImportBankConnectionParams importBankConnectionParams, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IRemoveInterfaceApiResponse> RemoveInterfaceAsync(RemoveInterfaceParams removeInterfaceParams, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IRemoveInterfaceApiResponse> RemoveInterfaceOrDefaultAsync(RemoveInterfaceParams removeInterfaceParams, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Has the same optional tail as connect, import and remove, after a required
    /// UpdateBankConnectionParams object.
    /// </summary>
    Task<IUpdateBankConnectionApiResponse> UpdateBankConnectionAsync(UpdateBankConnectionParams updateBankConnectionParams, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IUpdateBankConnectionApiResponse> UpdateBankConnectionOrDefaultAsync(UpdateBankConnectionParams updateBankConnectionParams, Option<string?> pSUIPAddress = default, Option<string?> pSUDeviceOS = default, Option<string?> pSUUserAgent = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
}
