namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A response that represents the http status 'Locked'. "423: Locked. The request was not executed because the account is locked"
    /// </summary>
    public interface ILocked<TType> : IApiResponse
    {
        /// <summary>
        /// Returns 'Locked'. Throws an exception if the property is not available.
        /// </summary>
        TType Locked();

        /// <summary>
        /// Tries to retrieve the value of 'Locked'.
        /// </summary>
        bool TryLocked([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType? result);
    }
}
