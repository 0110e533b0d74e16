namespace io.zaldatec.common.Client
{
    /// <summary>
    /// Stores cookies that were set during an http request
    /// </summary>
    public sealed class CookieContainer
    {
        /// <summary>
        /// Gets the value of the <see cref="System.Net.CookieContainer"/>
        /// </summary>
        public System.Net.CookieContainer Value { get; } = new System.Net.CookieContainer();
    }
}
