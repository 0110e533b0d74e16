namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A response that represents the http status 'InternalServerError'. "500: Internal server error"
    /// </summary>
    public interface IInternalServerError<TType> : IApiResponse
    {
        /// <summary>
        /// Returns 'InternalServerError'. Throws an exception if the property is not available.
        /// </summary>
        TType InternalServerError();

        /// <summary>
        /// Tries to retrieve the value of 'InternalServerError'.
        /// </summary>
        bool TryInternalServerError([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType? result);
    }
}
