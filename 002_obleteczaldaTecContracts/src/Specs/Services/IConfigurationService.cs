using obletec.zaldaTec.Contracts.Requests;

namespace obletec.zaldaTec.Contracts.Specs.Services
{
    /// <summary>
    /// Reads and edits the client configuration with the client's own token.
    /// </summary>
    public interface IConfigurationService
    {
        Task<IClientConfigurationResponse> GetClientConfigurationAsync(CancellationToken token = default);

        Task<IClientConfigurationResponse> UpdateClientConfigurationAsync(ClientConfigurationRequest request, CancellationToken token = default);
    }
}
