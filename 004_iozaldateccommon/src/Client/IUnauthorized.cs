namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A response that represents the http status 'Unauthorized'. "401: Unauthorized. The authentication failed because of invalid authentication credentials"
    /// </summary>
    public interface IUnauthorized<TType> : IApiResponse
    {
        /// <summary>
        /// Returns 'Unauthorized'. Throws an exception if the property is not available.
        /// </summary>
        TType Unauthorized();

        /// <summary>
        /// Tries to retrieve the value of 'Unauthorized'.
        /// </summary>
        bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType? result);
    }
}
