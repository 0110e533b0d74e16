using System;

using io.zaldatec.common.Client;


namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Provides the available API events for TPPCertificates.
    /// </summary>
    public class TPPCertificatesApiEvents
    {
        /// <summary>
        /// Triggered when API method CreateNewCertificate gets executed.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCreateNewCertificate;

        /// <summary>
        /// Triggered when the API request CreateNewCertificate encounters an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorCreateNewCertificate;

        /// <summary>
        /// Invokes the OnCreateNewCertificate event.
        /// </summary>
        /// <param name="apiResponse">The API response that got returned.</param>
        internal void ExecuteOnCreateNewCertificate(TPPCertificatesApi.CreateNewCertificateApiResponse apiResponse)
        {
            // The null-conditional reads the delegate once, so a handler removed on another thread
            // between the check and the call cannot cause a NullReferenceException; with no
            // subscribers nothing is raised and no event args are allocated.
            OnCreateNewCertificate?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorCreateNewCertificate event.
        /// </summary>
        /// <param name="exception">The exception that got thrown.</param>
        internal void ExecuteOnErrorCreateNewCertificate(Exception exception)
        {
            // Handlers run synchronously on the caller's thread, so an exception thrown by a
            // subscriber propagates back into the code that reported the original error.
            OnErrorCreateNewCertificate?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Triggered when API method DeleteCertificate gets executed.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDeleteCertificate;

        /// <summary>
        /// Triggered when the API request DeleteCertificate encounters an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorDeleteCertificate;

        /// <summary>
        /// Invokes the OnDeleteCertificate event.
        /// </summary>
        /// <param name="apiResponse">The API response that got returned.</param>
        internal void ExecuteOnDeleteCertificate(TPPCertificatesApi.DeleteCertificateApiResponse apiResponse)
        {
            // Subscribers receive the response through the shared ApiResponseEventArgs type, so a
            // handler must cast it back to DeleteCertificateApiResponse to reach delete-specific
            // members.
            OnDeleteCertificate?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorDeleteCertificate event.
        /// </summary>
        /// <param name="exception">The exception that got thrown.</param>
        internal void ExecuteOnErrorDeleteCertificate(Exception exception)
        {
            // Each operation has its own error event, so a handler attached to
            // OnErrorCreateNewCertificate never sees failures from DeleteCertificate.
            OnErrorDeleteCertificate?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Triggered when API method GetAllCertificates gets executed.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetAllCertificates;

        /// <summary>
        /// Triggered when the API request GetAllCertificates encounters an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetAllCertificates;

        /// <summary>
        /// Invokes the OnGetAllCertificates event.
        /// </summary>
        /// <param name="apiResponse">The API response that got returned.</param>
        internal void ExecuteOnGetAllCertificates(TPPCertificatesApi.GetAllCertificatesApiResponse apiResponse)
        {
            // Multicast handlers are invoked in subscription order; if one throws, later handlers
            // for the same response are skipped.
            OnGetAllCertificates?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorGetAllCertificates event.
        /// </summary>
        /// <param name="exception">The exception that got thrown.</param>
        internal void ExecuteOnErrorGetAllCertificates(Exception exception)
        {
            // The exception is passed through unchanged inside ExceptionEventArgs, so subscribers
            // see the original type and stack trace.
            OnErrorGetAllCertificates?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Triggered when API method GetCertificate gets executed.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetCertificate;

        /// <summary>
        /// Triggered when the API request GetCertificate encounters an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetCertificate;

        /// <summary>
        /// Invokes the OnGetCertificate event.
        /// </summary>
        /// <param name="apiResponse">The API response that got returned.</param>
        internal void ExecuteOnGetCertificate(TPPCertificatesApi.GetCertificateApiResponse apiResponse)
        {
            // This is the same raise pattern as the other operations; keep the response type in
            // the signature in step with TPPCertificatesApi.GetCertificateApiResponse.
            OnGetCertificate?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invokes the OnErrorGetCertificate event.
        /// </summary>
        /// <param name="exception">The exception that got thrown.</param>
        internal void ExecuteOnErrorGetCertificate(Exception exception)
        {
            // Sender is this events object rather than the API client, so handlers shared across
            // several clients cannot tell them apart from the sender alone.
            OnErrorGetCertificate?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
