namespace io.zaldatec.common.Client
{
    /// <summary>
    /// Base for the status-specific response interfaces. Each adds an accessor that throws when its
    /// value is not available and a Try form that returns false instead. RequestedAt and
    /// DownloadedAt bracket the round trip.
    /// </summary>
    public interface IApiResponse
    {
        /// <summary>
        /// Indicates whether the HTTP response was successful.
        /// </summary>
        bool IsSuccessStatusCode { get; }

        /// <summary>
        /// The status code of the HTTP response.
        /// </summary>
        System.Net.HttpStatusCode StatusCode { get; }

        /// <summary>
        /// The raw content of this response.
        /// </summary>
        string RawContent { get; }

        /// <summary>
        /// The DateTime when the response was received.
        /// </summary>
        System.DateTime DownloadedAt { get; }

        /// <summary>
        /// The headers of the HTTP response.
        /// </summary>
        System.Net.Http.Headers.HttpResponseHeaders Headers { get; }

        /// <summary>
        /// The path which was used to issue the request.
        /// </summary>
        string Path { get; }

        /// <summary>
        /// The reason phrase which typically is sent by servers together with the status code.
        /// </summary>
        string ReasonPhrase { get; }

        /// <summary>
        /// The DateTime when the request was sent.
        /// </summary>
        System.DateTime RequestedAt { get; }

        /// <summary>
        /// The URI of the request.
        /// </summary>
        System.Uri RequestUri { get; }
    }
}
