/*
 * OAuth token reply holding the scope, ExpiresIn as an int, the token, its type and an optional
 * refresh token.
 */
namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IOAuthResponse
    {
        string Scope { get; set; }

        int ExpiresIn { get; set; }

        string Token { get; set; }

        string TokenType { get; set; }

        string? RefreshToken { get; set; }
    }
}
