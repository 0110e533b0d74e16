namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A response that represents the http status 'NotImplemented'. "501: Not implemented. The server supports the functionality required to fulfill the request"
    /// </summary>
    public interface INotImplemented<TType> : IApiResponse
    {
        /// <summary>
        /// Returns 'NotImplemented'. Throws an exception if the property is not available.
        /// </summary>
        TType NotImplemented();

        /// <summary>
        /// Tries to retrieve the value of 'NotImplemented'.
        /// </summary>
        bool TryNotImplemented([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType? result);
    }
}
