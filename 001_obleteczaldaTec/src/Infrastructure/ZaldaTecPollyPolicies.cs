/*
 * Builds the retry policy shared by the named HttpClients. Network failures, 429 and any 5xx
 * status trigger up to three retries with exponential backoff. Each retry is logged with the
 * request's method, URI and, when present, its X-Request-ID.
 */
using Microsoft.Extensions.Logging;
using Polly;
using Polly.Retry;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace obletec.zaldaTec.Infrastructure
{
    public static class ZaldaTecPollyPolicies
    {
        public static IAsyncPolicy<HttpResponseMessage> GetRetryPolicy(ILogger logger)
        {
            return Policy<HttpResponseMessage>
                .Handle<HttpRequestException>()
                .OrResult(msg =>
                    msg.StatusCode == HttpStatusCode.TooManyRequests ||
                    ((int)msg.StatusCode >= 500))
                .WaitAndRetryAsync(
                    retryCount: 3,
                    sleepDurationProvider: retryAttempt =>
                    {
                        // Attempts 1, 2 and 3 wait 2, 4 and 8 seconds, so a call can spend 14
                        // seconds waiting across four tries.
                        var delay = TimeSpan.FromSeconds(Math.Pow(2, retryAttempt)); // Exponentieller Backoff
                        logger.LogWarning("Delaying for {Delay} before retry attempt {RetryAttempt}...", delay, retryAttempt);
                        return delay;
                    },
                    onRetry: (outcome, timespan, retryAttempt, context) =>
                    {
                        // Versuche, X-Request-ID aus dem Request-Header auszulesen
                        var method = outcome?.Result?.RequestMessage?.Method?.Method ?? "UNKNOWN";
                        // When the outcome is an exception there is no response, so Result is
                        // null. Method and URI then fall back to UNKNOWN, and the
                        // without-X-Request-ID branch is taken.
                        var uri = outcome?.Result?.RequestMessage?.RequestUri?.ToString() ?? "UNKNOWN";
                        if (outcome != null && outcome.Result?.RequestMessage?.Headers.TryGetValues("X-Request-ID", out var values) == true)
                        {
                            var requestId = values.FirstOrDefault();
                            logger.LogWarning(
                                "Retry {RetryAttempt} for {Method} {Uri} with X-Request-ID {RequestId}", retryAttempt, method, uri, requestId);
                        }
                        else
                        {
                            logger.LogWarning(
                                "Retry {RetryAttempt} for {Method} {Uri} without X-Request-ID", retryAttempt, method, uri);
                        }
                    }
                );
        }
    }
}
