using System;
using io.zaldatec.common.Client;

#nullable enable

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Defines PendingTransactionsApiEvents
    /// </summary>
    public class PendingTransactionsApiEvents
    {
        /// <summary>
        /// Invoked when the GetAndSearchAllPendingTransactions method responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnGetAndSearchAllPendingTransactions;

        /// <summary>
        /// Raises OnGetAndSearchAllPendingTransactions for every reply that arrives, whatever its
        /// status code, including 429 and error codes. With no subscribers the null-conditional
        /// invoke does nothing.
        /// </summary>
        internal void ExecuteOnGetAndSearchAllPendingTransactions(PendingTransactionsApi.GetAndSearchAllPendingTransactionsApiResponse apiResponse)
        {
            OnGetAndSearchAllPendingTransactions?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoked when the GetAndSearchAllPendingTransactions method encounters an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorGetAndSearchAllPendingTransactions;

        /// <summary>
        /// Raised from the catch block before the exception is rethrown, so a handler that throws
        /// here replaces the original exception.
        /// </summary>
        internal void ExecuteOnErrorGetAndSearchAllPendingTransactions(Exception exception)
        {
            OnErrorGetAndSearchAllPendingTransactions?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Invoked when the GetPendingTransaction method responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnGetPendingTransaction;

        /// <summary>
        /// Raises OnGetPendingTransaction for every reply that arrives, before any rate-limit
        /// handling on the tokens.
        /// </summary>
        internal void ExecuteOnGetPendingTransaction(PendingTransactionsApi.GetPendingTransactionApiResponse apiResponse)
        {
            OnGetPendingTransaction?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoked when the GetPendingTransaction method encounters an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorGetPendingTransaction;

        /// <summary>
        /// Raised only when the request itself fails; an error status code arrives as a reply, not
        /// here.
        /// </summary>
        internal void ExecuteOnErrorGetPendingTransaction(Exception exception)
        {
            OnErrorGetPendingTransaction?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
