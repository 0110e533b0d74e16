using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses;

namespace obletec.zaldaTec.Contracts.Specs.Services
{
    /// <summary>
    /// Checks whether IBANs and names belong together.
    /// </summary>
    public interface IIdentService
    {
        Task<IIbanNameCheckResponse> CheckIbanNameAsync(IbanNameCheckRequest request, CancellationToken token = default);
    }
}
