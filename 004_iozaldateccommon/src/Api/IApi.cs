namespace io.zaldatec.common.Api
{
    /// <summary>
    /// An Api instance.
    /// </summary>
    public interface IApi
    {
        /// <summary>
        /// The client this api sends its requests with.
        /// </summary>
        System.Net.Http.HttpClient HttpClient { get; }
    }
}
