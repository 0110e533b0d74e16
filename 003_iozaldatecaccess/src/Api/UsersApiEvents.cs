using io.zaldatec.common.Client;
using System.Text.Json;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// One instance of this class carries a success and an error event for each user operation.
    /// Handlers run synchronously on the thread that raises them, in subscription order, so a slow
    /// handler delays the caller that raised it. A handler that throws stops the remaining handlers
    /// and sends its exception back to the raising code.
    /// </summary>
    public class UsersApiEvents
    {
        #region Events

        /// <summary>
        /// Occurs after createUser webservice response.
        /// </summary>
        public event System.EventHandler<ApiResponseEventArgs> OnCreateUser;

        /// <summary>
        /// Occurs if createUser webservice response has error.
        /// </summary>
        public event System.EventHandler<ExceptionEventArgs> OnErrorCreateUser;

        /// <summary>
        /// Executes OnCreateUser event.
        /// </summary>
        /// <param name="apiResponse">Raw webservice response.</param>
        internal void ExecuteOnCreateUser(io.zaldatec.access.Api.UsersApi.CreateUserApiResponse apiResponse)
        {
            // The null-conditional invoke reads the delegate once, so a handler removed on another
            // thread between the check and the call cannot cause a NullReferenceException; with no
            // subscribers the call does nothing and the ApiResponseEventArgs is never built. The
            // specific response type is passed on as ApiResponseEventArgs, so a handler has to
            // cast to CreateUserApiResponse to reach its typed members.
            OnCreateUser?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executes OnErrorCreateUser event.
        /// </summary>
        /// <param name="exception">Occured exception object.</param>
        internal void ExecuteOnErrorCreateUser(System.Exception exception)
        {
            // The exception is wrapped as given and is not rethrown here. Whether the failure
            // still reaches the caller of the operation is decided by the code that calls this
            // method, not by any handler.
            OnErrorCreateUser?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Occurs after deleteAuthorizedUser webservice response.
        /// </summary>
        public event System.EventHandler<ApiResponseEventArgs> OnDeleteAuthorizedUser;

        /// <summary>
        /// Occurs if deleteAuthorizedUser webservice response has error.
        /// </summary>
        public event System.EventHandler<ExceptionEventArgs> OnErrorDeleteAuthorizedUser;

        /// <summary>
        /// Executes OnDeleteAuthorizedUser event.
        /// </summary>
        /// <param name="apiResponse">Raw webservice response.</param>
        internal void ExecuteOnDeleteAuthorizedUser(io.zaldatec.access.Api.UsersApi.DeleteAuthorizedUserApiResponse apiResponse)
        {
            // Like every success event in this class, this one fires only when the internal
            // Execute method is called. Adding a handler at or after that point is not guaranteed
            // to see the current response, because the delegate list was already read.
            OnDeleteAuthorizedUser?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executes OnErrorDeleteAuthorizedUser event.
        /// </summary>
        /// <param name="exception">Occured exception object.</param>
        internal void ExecuteOnErrorDeleteAuthorizedUser(System.Exception exception)
        {
            // Wrapping is the same as for the create error event: with no subscribers nothing is
            // allocated, and the exception object reaches each handler unchanged and shared.
            OnErrorDeleteAuthorizedUser?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Occurs after deleteUnverifiedUser webservice response.
        /// </summary>
        public event System.EventHandler<ApiResponseEventArgs> OnDeleteUnverifiedUser;

        /// <summary>
        /// Occurs if deleteUnverifiedUser webservice response has error.
        /// </summary>
        public event System.EventHandler<ExceptionEventArgs> OnErrorDeleteUnverifiedUser;

        /// <summary>
        /// Executes OnDeleteUnverifiedUser event.
        /// </summary>
        /// <param name="apiResponse">Raw webservice response.</param>
        internal void ExecuteOnDeleteUnverifiedUser(io.zaldatec.access.Api.UsersApi.DeleteUnverifiedUserApiResponse apiResponse)
        {
            // Unverified and authorized deletions raise separate events. A handler that must react
            // to every deletion has to subscribe to both OnDeleteUnverifiedUser and
            // OnDeleteAuthorizedUser.
            OnDeleteUnverifiedUser?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executes OnErrorDeleteUnverifiedUser event.
        /// </summary>
        /// <param name="exception">Occured exception object.</param>
        internal void ExecuteOnErrorDeleteUnverifiedUser(System.Exception exception)
        {
            OnErrorDeleteUnverifiedUser?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Occurs after editAuthorizedUser webservice response.
        /// </summary>
        public event System.EventHandler<ApiResponseEventArgs> OnEditAuthorizedUser;

        /// <summary>
        /// Occurs if editAuthorizedUser webservice response has error.
        /// </summary>
        public event System.EventHandler<ExceptionEventArgs> OnErrorEditAuthorizedUser;

        /// <summary>
        /// Executes OnEditAuthorizedUser event.
        /// </summary>
        /// <param name="apiResponse">Raw webservice response.</param>
        internal void ExecuteOnEditAuthorizedUser(io.zaldatec.access.Api.UsersApi.EditAuthorizedUserApiResponse apiResponse)
        {
            // Every handler gets the same response instance. A handler that changes it changes
            // what the handlers after it see.
            OnEditAuthorizedUser?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executes OnErrorEditAuthorizedUser event.
        /// </summary>
        /// <param name="exception">Occured exception object.</param>
        internal void ExecuteOnErrorEditAuthorizedUser(System.Exception exception)
        {
            OnErrorEditAuthorizedUser?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Occurs after executePasswordChange webservice response.
        /// </summary>
        public event System.EventHandler<ApiResponseEventArgs> OnExecutePasswordChange;

        /// <summary>
        /// Occurs if executePasswordChange webservice response has error.
        /// </summary>
        public event System.EventHandler<ExceptionEventArgs> OnErrorExecutePasswordChange;

        /// <summary>
        /// Executes OnExecutePasswordChange event.
        /// </summary>
        /// <param name="apiResponse">Raw webservice response.</param>
        internal void ExecuteOnExecutePasswordChange(io.zaldatec.access.Api.UsersApi.ExecutePasswordChangeApiResponse apiResponse)
        {
            // Executing a password change and requesting one raise separate events. A subscriber
            // to OnExecutePasswordChange is not notified for requestPasswordChange.
            OnExecutePasswordChange?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executes OnErrorExecutePasswordChange event.
        /// </summary>
        /// <param name="exception">Occured exception object.</param>
        internal void ExecuteOnErrorExecutePasswordChange(System.Exception exception)
        {
            OnErrorExecutePasswordChange?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Occurs after getAuthorizedUser webservice response.
        /// </summary>
        public event System.EventHandler<ApiResponseEventArgs> OnGetAuthorizedUser;

        /// <summary>
        /// Occurs if getAuthorizedUser webservice response has error.
        /// </summary>
        public event System.EventHandler<ExceptionEventArgs> OnErrorGetAuthorizedUser;

        /// <summary>
        /// Executes OnGetAuthorizedUser event.
        /// </summary>
        /// <param name="apiResponse">Raw webservice response.</param>
        internal void ExecuteOnGetAuthorizedUser(io.zaldatec.access.Api.UsersApi.GetAuthorizedUserApiResponse apiResponse)
        {
            // The read operation follows the same success/error pairing as the write operations,
            // so monitoring code can treat all operations alike.
            OnGetAuthorizedUser?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executes OnErrorGetAuthorizedUser event.
        /// </summary>
        /// <param name="exception">Occured exception object.</param>
        internal void ExecuteOnErrorGetAuthorizedUser(System.Exception exception)
        {
            OnErrorGetAuthorizedUser?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Occurs after getVerificationStatus webservice response.
        /// </summary>
        public event System.EventHandler<ApiResponseEventArgs> OnGetVerificationStatus;

        /// <summary>
        /// Occurs if getVerificationStatus webservice response has error.
        /// </summary>
        public event System.EventHandler<ExceptionEventArgs> OnErrorGetVerificationStatus;

        /// <summary>
        /// Executes OnGetVerificationStatus event.
        /// </summary>
        /// <param name="apiResponse">Raw webservice response.</param>
        internal void ExecuteOnGetVerificationStatus(io.zaldatec.access.Api.UsersApi.GetVerificationStatusApiResponse apiResponse)
        {
            // The verification status lookup reports through this event, and the verifyUser
            // operation reports through OnVerifyUser further down. Subscribe to the event that
            // matches the operation being watched.
            OnGetVerificationStatus?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executes OnErrorGetVerificationStatus event.
        /// </summary>
        /// <param name="exception">Occured exception object.</param>
        internal void ExecuteOnErrorGetVerificationStatus(System.Exception exception)
        {
            OnErrorGetVerificationStatus?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Occurs after requestPasswordChange webservice response.
        /// </summary>
        public event System.EventHandler<ApiResponseEventArgs> OnRequestPasswordChange;

        /// <summary>
        /// Occurs if requestPasswordChange webservice response has error.
        /// </summary>
        public event System.EventHandler<ExceptionEventArgs> OnErrorRequestPasswordChange;

        /// <summary>
        /// Executes OnRequestPasswordChange event.
        /// </summary>
        /// <param name="apiResponse">Raw webservice response.</param>
        internal void ExecuteOnRequestPasswordChange(io.zaldatec.access.Api.UsersApi.RequestPasswordChangeApiResponse apiResponse)
        {
            // This is the notification for requesting a password change, which is separate from
            // the execution event above.
            OnRequestPasswordChange?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executes OnErrorRequestPasswordChange event.
        /// </summary>
        /// <param name="exception">Occured exception object.</param>
        internal void ExecuteOnErrorRequestPasswordChange(System.Exception exception)
        {
            OnErrorRequestPasswordChange?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Occurs after verifyUser webservice response.
        /// </summary>
        public event System.EventHandler<ApiResponseEventArgs> OnVerifyUser;

        /// <summary>
        /// Occurs if verifyUser webservice response has error.
        /// </summary>
        public event System.EventHandler<ExceptionEventArgs> OnErrorVerifyUser;

        /// <summary>
        /// Executes OnVerifyUser event.
        /// </summary>
        /// <param name="apiResponse">Raw webservice response.</param>
        internal void ExecuteOnVerifyUser(io.zaldatec.access.Api.UsersApi.VerifyUserApiResponse apiResponse)
        {
            // The same rules apply as for the other success events: the handler runs
            // synchronously, and an exception thrown by a handler goes back to the code that
            // raised the event.
            OnVerifyUser?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executes OnErrorVerifyUser event.
        /// </summary>
        /// <param name="exception">Occured exception object.</param>
        internal void ExecuteOnErrorVerifyUser(System.Exception exception)
        {
            // When adding a new operation, add a public success event, a public error event and
            // the two internal Execute methods in this same pattern. Keeping the Execute methods
            // internal means only this assembly can raise them.
            OnErrorVerifyUser?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion Events

    }
}
