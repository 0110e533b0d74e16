/*
 * Holds a success event and a failure event for each of two account information operations. The
 * internal Execute methods raise them, wrapping either an API response or an exception in event
 * arguments with this container as sender. Because of the null-conditional invoke, raising an
 * event with no subscribers does nothing, and attached handlers run synchronously in subscription
 * order.
 */
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Api
{
    /// <summary>
    /// An event delegate container for AccountInformationServicesApi
    /// </summary>
    public class AccountInformationServicesApiEvents
    {
        public event System.EventHandler<ApiResponseEventArgs>? OnCreateBankConnectionUpdateTask;

        public event System.EventHandler<ExceptionEventArgs>? OnErrorCreateBankConnectionUpdateTask;

        /// <summary>
        /// Internal, so only code in this assembly can raise the event; the response is handed to
        /// subscribers inside an ApiResponseEventArgs.
        /// </summary>
        internal void ExecuteOnCreateBankConnectionUpdateTask(AccountInformationServicesApi.CreateBankConnectionUpdateTaskApiResponse apiResponse)
        {
            OnCreateBankConnectionUpdateTask?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorCreateBankConnectionUpdateTask(System.Exception exception)
        {
            OnErrorCreateBankConnectionUpdateTask?.Invoke(this, new ExceptionEventArgs(exception));
        }

        public event System.EventHandler<ApiResponseEventArgs>? OnCreateForBankConnectionImport;

        public event System.EventHandler<ExceptionEventArgs>? OnErrorCreateForBankConnectionImport;

        internal void ExecuteOnCreateForBankConnectionImport(AccountInformationServicesApi.CreateForBankConnectionImportApiResponse apiResponse)
        {
            OnCreateForBankConnectionImport?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorCreateForBankConnectionImport(System.Exception exception)
        {
            OnErrorCreateForBankConnectionImport?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
