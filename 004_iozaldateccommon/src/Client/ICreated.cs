namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A response that represents the http status 'Created'. "201: Created. The request was fulfilled"
    /// </summary>
    public interface ICreated<TType> : IApiResponse
    {
        /// <summary>
        /// Returns 'Created'. Throws an exception if the property is not available.
        /// </summary>
        TType Created();

        /// <summary>
        /// Tries to retrieve the value of 'Created'.
        /// </summary>
        bool TryCreated([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType? result);
    }
}
