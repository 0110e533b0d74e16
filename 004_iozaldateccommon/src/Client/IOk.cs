namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A response that represents the http status 'Ok'. "200: Ok. The request was fulfilled"
    /// </summary>
    public interface IOk<TType> : IApiResponse
    {
        /// <summary>
        /// Returns 'Ok'. Throws an exception if the property is not available.
        /// </summary>
        TType Ok();

        /// <summary>
        /// Tries to retrieve the value of 'Ok'.
        /// </summary>
        bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType? result);
    }
}
