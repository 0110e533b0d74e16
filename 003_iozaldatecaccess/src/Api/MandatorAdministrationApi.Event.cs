using System;
using io.zaldatec.access;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Holds one success event and one failure event per tenant administration operation. Nothing
    /// here makes a call; the Execute methods are internal, so only code in this assembly raises
    /// the events, and subscribers only listen. Every raise runs synchronously on the caller's
    /// thread, so a slow handler delays the operation that raised it.
    /// </summary>
    public class MandatorAdministrationApiEvents
    {
        /// <summary>
        /// Event on a successful Change Client Credentials call
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnChangeClientCredentials;

        /// <summary>
        /// Event on a failed Change Client Credentials call
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorChangeClientCredentials;

        /// <summary>
        /// Invoke OnChangeClientCredentials event
        /// </summary>
        internal void ExecuteOnChangeClientCredentials(MandatorAdministrationApi.ChangeClientCredentialsApiResponse apiResponse)
        {
            // The ?. operator reads the delegate once, so a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException. With no
            // subscribers nothing is invoked and the event args are never allocated.
            OnChangeClientCredentials?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke OnErrorChangeClientCredentials event
        /// </summary>
        internal void ExecuteOnErrorChangeClientCredentials(Exception exception)
        {
            // The exception is wrapped as it is and not rethrown here, so whether the failure also
            // reaches the original caller is decided by the code that calls this method. If a
            // handler throws, the handlers after it in the invocation list are skipped and that
            // exception goes back to the caller.
            OnErrorChangeClientCredentials?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Event on a successful Create Iban Rules call
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCreateIbanRules;

        /// <summary>
        /// Event on a failed Create Iban Rules call
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorCreateIbanRules;

        /// <summary>
        /// Invoke OnCreateIbanRules event
        /// </summary>
        internal void ExecuteOnCreateIbanRules(MandatorAdministrationApi.CreateIbanRulesApiResponse apiResponse)
        {
            // The args take the base ApiResponse type, so a handler has to cast back to
            // CreateIbanRulesApiResponse to read rule data. The same holds for every success event
            // in this class.
            OnCreateIbanRules?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke OnErrorCreateIbanRules event
        /// </summary>
        internal void ExecuteOnErrorCreateIbanRules(Exception exception)
        {
            // Same pattern as the other failure raises: the handlers run in the order they were
            // subscribed, and the first handler that throws stops the rest.
            OnErrorCreateIbanRules?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Event on a successful Create Keyword Rules call
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCreateKeywordRules;

        /// <summary>
        /// Event on a failed Create Keyword Rules call
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorCreateKeywordRules;

        /// <summary>
        /// Invoke OnCreateKeywordRules event
        /// </summary>
        internal void ExecuteOnCreateKeywordRules(MandatorAdministrationApi.CreateKeywordRulesApiResponse apiResponse)
        {
            OnCreateKeywordRules?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke OnErrorCreateKeywordRules event
        /// </summary>
        internal void ExecuteOnErrorCreateKeywordRules(Exception exception)
        {
            OnErrorCreateKeywordRules?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Event on a successful Delete Iban Rules call
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDeleteIbanRules;

        /// <summary>
        /// Event on a failed Delete Iban Rules call
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorDeleteIbanRules;

        /// <summary>
        /// Invoke OnDeleteIbanRules event
        /// </summary>
        internal void ExecuteOnDeleteIbanRules(MandatorAdministrationApi.DeleteIbanRulesApiResponse apiResponse)
        {
            // Each success event has its own response type, so a handler wired to the wrong event
            // cannot cast the response it receives. Keep each event name matched to the response
            // type of the method that raises it.
            OnDeleteIbanRules?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke OnErrorDeleteIbanRules event
        /// </summary>
        internal void ExecuteOnErrorDeleteIbanRules(Exception exception)
        {
            OnErrorDeleteIbanRules?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Event on a successful Delete Keyword Rules call
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDeleteKeywordRules;

        /// <summary>
        /// Event on a failed Delete Keyword Rules call
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorDeleteKeywordRules;

        /// <summary>
        /// Invoke OnDeleteKeywordRules event
        /// </summary>
        internal void ExecuteOnDeleteKeywordRules(MandatorAdministrationApi.DeleteKeywordRulesApiResponse apiResponse)
        {
            OnDeleteKeywordRules?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke OnErrorDeleteKeywordRules event
        /// </summary>
        internal void ExecuteOnErrorDeleteKeywordRules(Exception exception)
        {
            OnErrorDeleteKeywordRules?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Event on a successful Delete Users call
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDeleteUsers;

        /// <summary>
        /// Event on a failed Delete Users call
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorDeleteUsers;

        /// <summary>
        /// Invoke OnDeleteUsers event
        /// </summary>
        internal void ExecuteOnDeleteUsers(MandatorAdministrationApi.DeleteUsersApiResponse apiResponse)
        {
            // Raised once per Delete Users response. Any handler that keeps state should expect to
            // be called again, without deduplication, if the same request is sent again.
            OnDeleteUsers?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke OnErrorDeleteUsers event
        /// </summary>
        internal void ExecuteOnErrorDeleteUsers(Exception exception)
        {
            OnErrorDeleteUsers?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Event on a successful Get Iban Rule List call
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetIbanRuleList;

        /// <summary>
        /// Event on a failed Get Iban Rule List call
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetIbanRuleList;

        /// <summary>
        /// Invoke OnGetIbanRuleList event
        /// </summary>
        internal void ExecuteOnGetIbanRuleList(MandatorAdministrationApi.GetIbanRuleListApiResponse apiResponse)
        {
            // Subscribe before the call starts. The raise happens right after the response
            // arrives, and a handler added later never sees earlier results.
            OnGetIbanRuleList?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke OnErrorGetIbanRuleList event
        /// </summary>
        internal void ExecuteOnErrorGetIbanRuleList(Exception exception)
        {
            OnErrorGetIbanRuleList?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Event on a successful Get Keyword Rule List call
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetKeywordRuleList;

        /// <summary>
        /// Event on a failed Get Keyword Rule List call
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetKeywordRuleList;

        /// <summary>
        /// Invoke OnGetKeywordRuleList event
        /// </summary>
        internal void ExecuteOnGetKeywordRuleList(MandatorAdministrationApi.GetKeywordRuleListApiResponse apiResponse)
        {
            OnGetKeywordRuleList?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke OnErrorGetKeywordRuleList event
        /// </summary>
        internal void ExecuteOnErrorGetKeywordRuleList(Exception exception)
        {
            OnErrorGetKeywordRuleList?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Event on a successful Get User List call
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetUserList;

        /// <summary>
        /// Event on a failed Get User List call
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetUserList;

        /// <summary>
        /// Invoke OnGetUserList event
        /// </summary>
        internal void ExecuteOnGetUserList(MandatorAdministrationApi.GetUserListApiResponse apiResponse)
        {
            OnGetUserList?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke OnErrorGetUserList event
        /// </summary>
        internal void ExecuteOnErrorGetUserList(Exception exception)
        {
            OnErrorGetUserList?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Event on a successful Switch Api Version call
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSwitchApiVersion;

        /// <summary>
        /// Event on a failed Switch Api Version call
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorSwitchApiVersion;

        /// <summary>
        /// Invoke OnSwitchApiVersion event
        /// </summary>
        internal void ExecuteOnSwitchApiVersion(MandatorAdministrationApi.SwitchApiVersionApiResponse apiResponse)
        {
            // Raised after the service has accepted the version switch. Handlers that depend on
            // the active API version can refresh their state here.
            OnSwitchApiVersion?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke OnErrorSwitchApiVersion event
        /// </summary>
        internal void ExecuteOnErrorSwitchApiVersion(Exception exception)
        {
            // Also raised when the switch request fails, so a handler here should not assume the
            // version changed.
            OnErrorSwitchApiVersion?.Invoke(this, new ExceptionEventArgs(exception));
        }


    }
}
