/*
 * Tags each outgoing request with a new GUID in an X-Request-ID header and logs the request. It
 * then logs the response status together with the ID the server sent back, if any.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace obletec.zaldaTec.Infrastructure
{
    public class RequestIdHandler : DelegatingHandler
    {
        private readonly ILogger<RequestIdHandler> _logger;

        public RequestIdHandler(ILogger<RequestIdHandler> logger)
        {
            _logger = logger;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // GUID pro Request erzeugen und als Header setzen
            var requestId = Guid.NewGuid().ToString();
            // Add appends a value, so a request that already carries X-Request-ID ends up with two
            // values.
            request.Headers.Add("X-Request-ID", requestId);

            _logger.LogDebug("Sending request {Method} {Uri} with X-Request-ID {RequestId}",
                request.Method, request.RequestUri, requestId);

            var response = await base.SendAsync(request, cancellationToken);
            // This is only logged when the server echoes the header; a missing header is passed
            // over silently.
            if (response.Headers.TryGetValues("X-Request-ID", out var returnedIds))
            {
                var returnedId = returnedIds.FirstOrDefault();
                _logger.LogDebug("Received response for X-Request-ID {ReturnedId} with status {StatusCode}",
                    returnedId, response.StatusCode);
            }
            return response;
        }
    }
}
