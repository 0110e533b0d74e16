namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A response that represents the http status 'CustomHttpStatusCode510'. "510: The request has made insufficient progress to define the next step"
    /// </summary>
    public interface ICustomHttpStatusCode510<TType> : IApiResponse
    {
        /// <summary>
        /// Returns 'CustomHttpStatusCode510'. Throws an exception if the property is not available.
        /// </summary>
        TType CustomHttpStatusCode510();

        /// <summary>
        /// Tries to retrieve the value of 'CustomHttpStatusCode510'.
        /// </summary>
        bool TryCustomHttpStatusCode510([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType? result);
    }
}
