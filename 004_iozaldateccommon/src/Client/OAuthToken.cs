using System.Net.Http;
using System.Net.Http.Headers;

namespace io.zaldatec.common.Client
{
    /// <summary>
    /// An OAuth bearer token.
    /// </summary>
    public class OAuthToken : TokenBase
    {
        private readonly string _raw;

        /// <summary>
        /// Wraps the raw token.
        /// </summary>
        public OAuthToken(string value)
        {
            _raw = value;
        }

        /// <summary>
        /// Sets the request's Authorization header to Bearer and the token.
        /// </summary>
        public virtual void UseInHeader(HttpRequestMessage request, string headerName = "")
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _raw);
        }
    }
}
