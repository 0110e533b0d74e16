namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A response that represents the http status 'Forbidden'. "403: Forbidden. The request was understood but the token has not the necessary permission"
    /// </summary>
    public interface IForbidden<TType> : IApiResponse
    {
        /// <summary>
        /// Returns 'Forbidden'. Throws an exception if the property is not available.
        /// </summary>
        TType Forbidden();

        /// <summary>
        /// Tries to retrieve the value of 'Forbidden'.
        /// </summary>
        bool TryForbidden([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType? result);
    }
}
