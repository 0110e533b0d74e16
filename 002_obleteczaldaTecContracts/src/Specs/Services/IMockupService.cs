using obletec.zaldaTec.Contracts.Requests;

namespace obletec.zaldaTec.Contracts.Specs.Services
{
    /// <summary>
    /// Sends mock bank data for tests.
    /// </summary>
    public interface IMockupService
    {
        Task<bool> MockBatchUpdateAsync(MockBatchUpdateRequest request, CancellationToken token = default);
    }
}
