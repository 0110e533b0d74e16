/*
 * Declares reading and editing the client configuration, each as an Async and OrDefaultAsync pair
 * with identical signatures.
 */
namespace io.zaldatec.access.Api;

using System.Threading;
using System.Threading.Tasks;
using io.zaldatec.common.Api;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

public interface IClientConfigurationApi : IApi
{
    ClientConfigurationApiEvents Events { get; }

    /// <summary>
    /// Editing requires a ClientConfigurationParams body and accepts xHTTPMethodOverride.
    /// </summary>
    Task<IEditClientConfigurationApiResponse> EditClientConfigurationAsync(ClientConfigurationParams clientConfigurationParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IEditClientConfigurationApiResponse> EditClientConfigurationOrDefaultAsync(ClientConfigurationParams clientConfigurationParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Reading takes no id or filter, only xRequestId and the token.
    /// </summary>
    Task<IGetClientConfigurationApiResponse> GetClientConfigurationAsync(Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IGetClientConfigurationApiResponse> GetClientConfigurationOrDefaultAsync(Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
}
