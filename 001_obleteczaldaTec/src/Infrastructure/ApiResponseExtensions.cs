/*
 * Turns failed API responses from the shared client library into typed exceptions carrying the
 * status code, the request ID and the raw body. ThrowOnError reads the request ID through
 * GetXRequestId before choosing an exception by status.
 */
using obletec.zaldaTec.Contracts.Responses.Exceptions;
using io.zaldatec.common.Client;
using System;
using System.Linq;
using System.Net;

namespace obletec.zaldaTec.Infrastructure
{
    public static class ApiResponseExtensions
    {
        public static void ThrowOnError(this IApiResponse response)
        {
            if (response == null) throw new ArgumentNullException(nameof(response));

            var requestId = response.GetXRequestId();
            var rawContent = response.RawContent;
            // The message text prefers the reason phrase and falls back to the raw body. A 404
            // with the reason "Not Found" gives "NotFound: Not Found".
            var resourceString = !string.IsNullOrWhiteSpace(response.ReasonPhrase) ? response.ReasonPhrase : rawContent;

            
            switch (response.StatusCode)
            {
                case HttpStatusCode.Unauthorized:
                    throw new ApiUnauthorizedException($"Unauthorized: {resourceString}", (int)response.StatusCode, requestId, rawContent);

                case HttpStatusCode.Forbidden:
                    throw new ApiForbiddenException($"Forbidden: {resourceString}", (int)response.StatusCode, requestId, rawContent);

                case HttpStatusCode.BadRequest:
                    throw new ApiBadRequestException($"BadRequest: {resourceString}", (int)response.StatusCode, requestId, rawContent);

                case HttpStatusCode.NotFound:
                    throw new ApiNotFoundException($"NotFound: {resourceString}", (int)response.StatusCode, requestId, rawContent);

                case HttpStatusCode.InternalServerError:
                    throw new ApiInternalServerErrorException($"InternalServerError: {resourceString}", (int)response.StatusCode, requestId, rawContent);

                case HttpStatusCode.UnprocessableEntity:
                    throw new ApiUnprocessableContentException($"UnprocessableContent: {resourceString}", (int)response.StatusCode, requestId, rawContent);

                // Any status not listed, including success codes and 402 Payment Required, returns
                // without throwing.
                case HttpStatusCode.PaymentRequired:
                    return;

            }
        }

        
        public static string? GetXRequestId(this IApiResponse response)
        {
            // Yields the first X-Request-Id value, or null when the response, its headers or that
            // header is absent.
            if (response?.Headers != null && response.Headers.TryGetValues("X-Request-Id", out var values))
                return values?.FirstOrDefault();
            return null;
        }
    }

}
