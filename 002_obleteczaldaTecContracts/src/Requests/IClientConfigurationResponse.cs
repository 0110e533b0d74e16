using obletec.zaldaTec.Contracts.Responses;

namespace obletec.zaldaTec.Contracts.Requests
{
    /// <summary>
    /// Response of a client configuration read or edit.
    /// </summary>
    public interface IClientConfigurationResponse : IApiResponse<IClientConfigurationResponseData>
    {
    }
}
