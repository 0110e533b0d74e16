/*
 * Throws a plain Exception for any non-success response, embedding the numeric and named status
 * and the body, which is read before throwing.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace obletec.zaldaTec.Infrastructure
{
    public static class HttpResponseMessageExtensions
    {
        public static async Task ThrowOnErrorAsync(this HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                throw new Exception($"HTTP Error: {(int)response.StatusCode} {response.StatusCode}. Content: {content}");
            }
        }
    }
}
