/*
 * Hands out one fixed token on every request, with no expiry or renewal. GetAsync completes
 * synchronously with the token given to the constructor.
 */
using io.zaldatec.common.Client;
using System.Threading;
using System.Threading.Tasks;

namespace obletec.zaldaTec.Authentication
{
    internal class StaticTokenProvider : io.zaldatec.common.Client.TokenProvider<io.zaldatec.common.Client.OAuthToken>
    {
        public StaticTokenProvider(string token) : base([new OAuthToken(token)])
        {
        }

        public override ValueTask<OAuthToken> GetAsync(string header, CancellationToken cancellation)
        {
            return new ValueTask<OAuthToken>(_tokens[0]);
        }
    }
}
