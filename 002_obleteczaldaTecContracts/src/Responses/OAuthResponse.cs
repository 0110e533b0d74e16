/*
 * OAuth token data with none of the BaseResponse fields: no request id, success flag or error
 * message.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class OAuthResponse : IOAuthResponse
{
    public string Scope { get; set; } = null!;
    public int ExpiresIn { get; set; }
    public string Token { get; set; } = null!;
    public string TokenType { get; set; } = null!;
    public string RefreshToken { get; set; } = null!;
}
