using Microsoft.Extensions.Logging;
using System;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Holds one completion event and one error event for each TPP credential request; the Execute
    /// methods are internal, so only this assembly raises them, and subscribers only listen.
    /// </summary>
    public class TPPCredentialsApiEvents
    {
        #region CreateTppCredential

        /// <summary>
        /// Triggered when the HTTP request to create a new TPP credential completes.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnCreateTppCredential;

        /// <summary>
        /// Triggered when an exception occurs during the HTTP request to create a new TPP credential.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorCreateTppCredential;

        /// <summary>
        /// Raised synchronously on the caller's thread, so a handler that throws or blocks does so
        /// inside the request path that called this method.
        /// </summary>
        internal void ExecuteOnCreateTppCredential(TPPCredentialsApi.CreateTppCredentialApiResponse apiResponse)
        {
            // The null-conditional call reads the delegate once, so a handler removed on another
            // thread between the check and the call cannot cause a NullReferenceException; with no
            // subscribers the response is simply dropped.
            OnCreateTppCredential?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// The exception is passed through as given, not rethrown or logged here; if no handler is
        /// attached the failure is reported to nobody through this event.
        /// </summary>
        internal void ExecuteOnErrorCreateTppCredential(Exception exception)
        {

            // The sender is always this events object, not the API instance, so one handler
            // attached to several operations cannot tell from the sender which request failed.
            OnErrorCreateTppCredential?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        #endregion

        #region DeleteTppCredential

        /// <summary>
        /// Triggered when the HTTP request to delete a single TPP credential completes.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnDeleteTppCredential;

        /// <summary>
        /// Triggered when an exception occurs during the HTTP request to delete a single TPP credential.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorDeleteTppCredential;

        /// <summary>
        /// Every completion event wraps its typed response in the shared ApiResponseEventArgs, so
        /// handlers must cast the response back to the operation's own response type to read it.
        /// </summary>
        internal void ExecuteOnDeleteTppCredential(TPPCredentialsApi.DeleteTppCredentialApiResponse apiResponse)
        {
            OnDeleteTppCredential?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDeleteTppCredential(Exception exception)
        {

            OnErrorDeleteTppCredential?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        #endregion

        #region EditTppCredential

        /// <summary>
        /// Triggered when the HTTP request to edit a single TPP credential completes.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnEditTppCredential;

        /// <summary>
        /// Triggered when an exception occurs during the HTTP request to edit a single TPP credential.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorEditTppCredential;

        internal void ExecuteOnEditTppCredential(TPPCredentialsApi.EditTppCredentialApiResponse apiResponse)
        {
            OnEditTppCredential?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorEditTppCredential(Exception exception)
        {

            OnErrorEditTppCredential?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        #endregion

        #region GetAllTppCredentials

        /// <summary>
        /// Triggered when the HTTP request to get all TPP credentials completes.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnGetAllTppCredentials;

        /// <summary>
        /// Triggered when an exception occurs during the HTTP request to get all TPP credentials.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorGetAllTppCredentials;

        internal void ExecuteOnGetAllTppCredentials(TPPCredentialsApi.GetAllTppCredentialsApiResponse apiResponse)
        {
            OnGetAllTppCredentials?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetAllTppCredentials(Exception exception)
        {

            OnErrorGetAllTppCredentials?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        #endregion

        #region GetAndSearchTppAuthenticationGroups

        /// <summary>
        /// Triggered when the HTTP request to get and/or search TPP authentication groups (all client's assigned banks, for which the client has TPP credentials for) completes.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnGetAndSearchTppAuthenticationGroups;

        /// <summary>
        /// Triggered when an exception occurs during the HTTP request to get and/or search TPP authentication groups (all client's assigned banks, for which the client has TPP credentials for).
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorGetAndSearchTppAuthenticationGroups;

        /// <summary>
        /// Unlike the credential events, this one reports on authentication groups, the banks for
        /// which the client holds TPP credentials, whether listed in full or filtered by a search.
        /// </summary>
        internal void ExecuteOnGetAndSearchTppAuthenticationGroups(TPPCredentialsApi.GetAndSearchTppAuthenticationGroupsApiResponse apiResponse)
        {
            OnGetAndSearchTppAuthenticationGroups?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetAndSearchTppAuthenticationGroups(Exception exception)
        {

            OnErrorGetAndSearchTppAuthenticationGroups?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        #endregion

        #region GetTppCredential

        /// <summary>
        /// Triggered when the HTTP request to get a single TPP credential completes.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnGetTppCredential;

        /// <summary>
        /// Triggered when an exception occurs during the HTTP request to get a single TPP credential.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorGetTppCredential;

        /// <summary>
        /// Completion of the single-credential fetch is signalled here, apart from the list fetch,
        /// so a handler attached only to OnGetAllTppCredentials never sees single fetches.
        /// </summary>
        internal void ExecuteOnGetTppCredential(TPPCredentialsApi.GetTppCredentialApiResponse apiResponse)
        {
            OnGetTppCredential?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetTppCredential(Exception exception)
        {

            OnErrorGetTppCredential?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        #endregion
    }
}
