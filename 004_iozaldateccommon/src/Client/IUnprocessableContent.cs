namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A response that represents the http status 'UnprocessableContent'. "422: The server understands the content type of the request content (hence a 415 Unsupported Media Type status code is inappropriate), and the syntax of the request content is correct, but it was unable to process the contained instructions"
    /// </summary>
    public interface IUnprocessableContent<TType> : IApiResponse
    {
        /// <summary>
        /// Returns 'UnprocessableContent'. Throws an exception if the property is not available.
        /// </summary>
        TType UnprocessableContent();

        /// <summary>
        /// Tries to retrieve the value of 'UnprocessableContent'.
        /// </summary>
        bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType? result);
    }
}
