namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A response that represents the http status 'BadRequest'. "400: Bad request. The request has missing parameters and therefore could not be executed"
    /// </summary>
    public interface IBadRequest<TType> : IApiResponse
    {
        /// <summary>
        /// Returns 'BadRequest'. Throws an exception if the property is not available.
        /// </summary>
        TType BadRequest();

        /// <summary>
        /// Tries to retrieve the value of 'BadRequest'.
        /// </summary>
        bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType? result);
    }
}
