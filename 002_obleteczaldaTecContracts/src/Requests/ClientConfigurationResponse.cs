using obletec.zaldaTec.Contracts.Responses;

namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Data starts null; Success is set to false when the service returned no configuration.
/// </summary>
public class ClientConfigurationResponse : ApiResponse<IClientConfigurationResponseData>, IClientConfigurationResponse
{
    public ClientConfigurationResponse(string xrequestId) : base(xrequestId)
    {
    }
}
