namespace io.zaldatec.common.Client
{
    /// <summary>
    /// Contains the <see cref="System.Exception"/>
    /// </summary>
    public class ExceptionEventArgs : System.EventArgs
    {
        /// <summary>
        /// Set once in the constructor and passed unchanged to event handlers.
        /// </summary>
        public System.Exception Exception { get; }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        public ExceptionEventArgs(System.Exception exception)
        {
            Exception = exception;
        }
    }
}
