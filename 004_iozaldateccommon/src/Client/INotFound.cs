namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A response that represents the http status 'NotFound'. "404: Not found. The resource referenced by the request could not be found"
    /// </summary>
    public interface INotFound<TType> : IApiResponse
    {
        /// <summary>
        /// Returns 'NotFound'. Throws an exception if the property is not available.
        /// </summary>
        TType NotFound();

        /// <summary>
        /// Tries to retrieve the value of 'NotFound'.
        /// </summary>
        bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType? result);
    }
}
