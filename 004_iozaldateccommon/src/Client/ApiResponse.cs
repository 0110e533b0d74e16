using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;

namespace io.zaldatec.common.Client
{
    /// <summary>
    /// Base of every generated response: the request's and response's basic data.
    /// </summary>
    public abstract class ApiResponse : IApiResponse
    {
        /// <summary>
        /// The options the response's content is read with.
        /// </summary>
        protected JsonSerializerOptions _jsonSerializerOptions;

        /// <inheritdoc />
        public bool IsSuccessStatusCode { get; }

        /// <inheritdoc />
        public HttpStatusCode StatusCode { get; }

        /// <inheritdoc />
        public string RawContent { get; }

        /// <inheritdoc />
        public DateTime DownloadedAt { get; } = DateTime.UtcNow;

        /// <inheritdoc />
        public HttpResponseHeaders Headers { get; }

        /// <inheritdoc />
        public string Path { get; }

        /// <inheritdoc />
        public string ReasonPhrase { get; }

        /// <inheritdoc />
        public DateTime RequestedAt { get; }

        /// <inheritdoc />
        public Uri RequestUri { get; }

        /// <summary>
        /// Reads the basic data from the request and its response.
        /// </summary>
        public ApiResponse(HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
        {
            IsSuccessStatusCode = httpResponseMessage.IsSuccessStatusCode;
            StatusCode = httpResponseMessage.StatusCode;
            Headers = httpResponseMessage.Headers;
            ReasonPhrase = httpResponseMessage.ReasonPhrase ?? string.Empty;
            RawContent = rawContent;
            Path = path;
            RequestedAt = requestedAt;
            RequestUri = httpRequestMessage.RequestUri!;
            _jsonSerializerOptions = jsonSerializerOptions;
        }
    }
}
