namespace io.zaldatec.common.Client
{
    /// <summary>
    /// Contains the response <see cref="ApiResponse"/> of a request.
    /// </summary>
    /// <param name="apiResponse">The basic response data.</param>
    public class ApiResponseEventArgs(ApiResponse apiResponse) : System.EventArgs
    {
        /// <summary>
        /// The response itself that contains some basic elements for processing and debugging.
        /// <see cref="ApiResponse"/>
        /// </summary>
        public ApiResponse ApiResponse { get; } = apiResponse;
    }
}
