using System;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Events raised when responses of the transactions operations are received or the operations fail
    /// </summary>
    public class TransactionsApiEvents
    {
        /// <summary>
        /// An event to notify the caller when the API response for the operation
        /// {zaldatec.access.v2.transactions.deleteAllTransactions} has been received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnDeleteAllTransactions;

        /// <summary>
        /// An event to notify the caller when the API operation
        /// {zaldatec.access.v2.transactions.deleteAllTransactions} has failed.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorDeleteAllTransactions;

        /// <summary>
        /// Executed after an API response for the operation {zaldatec.access.v2.transactions.deleteAllTransactions} has been received.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnDeleteAllTransactions(TransactionsApi.DeleteAllTransactionsApiResponse apiResponse)
        {
            // The null-conditional call reads the delegate field once, so a handler removed on
            // another thread between the check and the call cannot cause a NullReferenceException.
            // With no subscribers nothing runs, and the event args are never built.
            OnDeleteAllTransactions?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executed when an API operation has failed {zaldatec.access.v2.transactions.deleteAllTransactions}
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorDeleteAllTransactions(Exception exception)
        {
            // If a handler throws here, the exception reaches the code that reported the failure,
            // and later handlers in the list do not run. Handlers that must not hide the original
            // error should catch their own exceptions.
            OnErrorDeleteAllTransactions?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// An event to notify the caller when the API response for the operation
        /// {zaldatec.access.v2.transactions.deleteTransaction} has been received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnDeleteTransaction;

        /// <summary>
        /// An event to notify the caller when the API operation
        /// {zaldatec.access.v2.transactions.deleteTransaction} has failed.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorDeleteTransaction;

        /// <summary>
        /// Executed after an API response for the operation {zaldatec.access.v2.transactions.deleteTransaction} has been received.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnDeleteTransaction(TransactionsApi.DeleteTransactionApiResponse apiResponse)
        {
            // The response is wrapped as-is. Subscribers get the same response instance the caller
            // holds, so a handler that changes it changes what the caller sees.
            OnDeleteTransaction?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executed when an API operation has failed {zaldatec.access.v2.transactions.deleteTransaction}
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorDeleteTransaction(Exception exception)
        {
            // Failure and response events are separate. A subscriber to only the response event
            // hears nothing when this operation fails.
            OnErrorDeleteTransaction?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// An event to notify the caller when the API response for the operation
        /// {zaldatec.access.v2.transactions.editMultipleTransactions} has been received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnEditMultipleTransactions;

        /// <summary>
        /// An event to notify the caller when the API operation
        /// {zaldatec.access.v2.transactions.editMultipleTransactions} has failed.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorEditMultipleTransactions;

        /// <summary>
        /// Executed after an API response for the operation {zaldatec.access.v2.transactions.editMultipleTransactions} has been received.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnEditMultipleTransactions(TransactionsApi.EditMultipleTransactionsApiResponse apiResponse)
        {
            // The editMultipleTransactions response covers the whole batch in one event. Handlers
            // get one notification per call, not one per edited transaction.
            OnEditMultipleTransactions?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executed when an API operation has failed {zaldatec.access.v2.transactions.editMultipleTransactions}
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorEditMultipleTransactions(Exception exception)
        {
            // This fires once for the failed batch call. It carries no per-transaction detail
            // beyond what the exception holds.
            OnErrorEditMultipleTransactions?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// An event to notify the caller when the API response for the operation
        /// {zaldatec.access.v2.transactions.editTransaction} has been received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnEditTransaction;

        /// <summary>
        /// An event to notify the caller when the API operation
        /// {zaldatec.access.v2.transactions.editTransaction} has failed.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorEditTransaction;

        /// <summary>
        /// Executed after an API response for the operation {zaldatec.access.v2.transactions.editTransaction} has been received.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnEditTransaction(TransactionsApi.EditTransactionApiResponse apiResponse)
        {
            // Invoking here blocks until all handlers finish, so slow work in a handler delays the
            // code that raised the event.
            OnEditTransaction?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executed when an API operation has failed {zaldatec.access.v2.transactions.editTransaction}
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorEditTransaction(Exception exception)
        {
            // A null exception is passed through to ExceptionEventArgs unchanged. Whether that is
            // accepted depends on that type's constructor.
            OnErrorEditTransaction?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// An event to notify the caller when the API response for the operation
        /// {zaldatec.access.v2.transactions.getAndSearchAllTransactions} has been received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnGetAndSearchAllTransactions;

        /// <summary>
        /// An event to notify the caller when the API operation
        /// {zaldatec.access.v2.transactions.getAndSearchAllTransactions} has failed.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorGetAndSearchAllTransactions;

        /// <summary>
        /// Executed after an API response for the operation {zaldatec.access.v2.transactions.getAndSearchAllTransactions} has been received.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnGetAndSearchAllTransactions(TransactionsApi.GetAndSearchAllTransactionsApiResponse apiResponse)
        {
            // The list/search response reaches handlers as the general ApiResponseEventArgs.
            // Handlers must cast it back to GetAndSearchAllTransactionsApiResponse to read typed
            // content.
            OnGetAndSearchAllTransactions?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executed when an API operation has failed {zaldatec.access.v2.transactions.getAndSearchAllTransactions}
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorGetAndSearchAllTransactions(Exception exception)
        {
            // This is raised only through this internal method, so code outside the assembly
            // cannot fake a failure notification for this event.
            OnErrorGetAndSearchAllTransactions?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// An event to notify the caller when the API response for the operation
        /// {zaldatec.access.v2.transactions.getTransaction} has been received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnGetTransaction;

        /// <summary>
        /// An event to notify the caller when the API operation
        /// {zaldatec.access.v2.transactions.getTransaction} has failed.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorGetTransaction;

        /// <summary>
        /// Executed after an API response for the operation {zaldatec.access.v2.transactions.getTransaction} has been received.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnGetTransaction(TransactionsApi.GetTransactionApiResponse apiResponse)
        {
            // This has the same single-read, synchronous behavior as the other response events. A
            // handler that unsubscribes during the call still runs this time, because the delegate
            // list was already captured.
            OnGetTransaction?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executed when an API operation has failed {zaldatec.access.v2.transactions.getTransaction}
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorGetTransaction(Exception exception)
        {
            // A handler that subscribes while this invoke is running is not called for this
            // failure. It first sees the next one.
            OnErrorGetTransaction?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// An event to notify the caller when the API response for the operation
        /// {zaldatec.access.v2.transactions.restoreTransaction} has been received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnRestoreTransaction;

        /// <summary>
        /// An event to notify the caller when the API operation
        /// {zaldatec.access.v2.transactions.restoreTransaction} has failed.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorRestoreTransaction;

        /// <summary>
        /// Executed after an API response for the operation {zaldatec.access.v2.transactions.restoreTransaction} has been received.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnRestoreTransaction(TransactionsApi.RestoreTransactionApiResponse apiResponse)
        {
            // The restore response is forwarded with no check of its status. Handlers see success
            // and error HTTP replies alike and must check the response themselves.
            OnRestoreTransaction?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executed when an API operation has failed {zaldatec.access.v2.transactions.restoreTransaction}
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorRestoreTransaction(Exception exception)
        {
            // This only fires when the call itself fails. A reply that arrived with an error
            // status goes to OnRestoreTransaction instead.
            OnErrorRestoreTransaction?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// An event to notify the caller when the API response for the operation
        /// {zaldatec.access.v2.transactions.splitTransaction} has been received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnSplitTransaction;

        /// <summary>
        /// An event to notify the caller when the API operation
        /// {zaldatec.access.v2.transactions.splitTransaction} has failed.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorSplitTransaction;

        /// <summary>
        /// Executed after an API response for the operation {zaldatec.access.v2.transactions.splitTransaction} has been received.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnSplitTransaction(TransactionsApi.SplitTransactionApiResponse apiResponse)
        {
            // As with the other events, a throwing handler stops later handlers and sends its
            // exception to the caller of this method.
            OnSplitTransaction?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executed when an API operation has failed {zaldatec.access.v2.transactions.splitTransaction}
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorSplitTransaction(Exception exception)
        {
            // Subscribing the same handler twice makes it run twice per failure. Removing it once
            // leaves one copy in place.
            OnErrorSplitTransaction?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// An event to notify the caller when the API response for the operation
        /// {zaldatec.access.v2.transactions.triggerCategorization} has been received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnTriggerCategorization;

        /// <summary>
        /// An event to notify the caller when the API operation
        /// {zaldatec.access.v2.transactions.triggerCategorization} has failed.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorTriggerCategorization;

        /// <summary>
        /// Executed after an API response for the operation {zaldatec.access.v2.transactions.triggerCategorization} has been received.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnTriggerCategorization(TransactionsApi.TriggerCategorizationApiResponse apiResponse)
        {
            // This signals that the triggerCategorization response has arrived. Nothing here waits
            // for or reports the outcome of the categorization it starts.
            OnTriggerCategorization?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Executed when an API operation has failed {zaldatec.access.v2.transactions.triggerCategorization}
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorTriggerCategorization(Exception exception)
        {
            // This is the last failure hook in the class. Each operation has exactly one response
            // event and one failure event, and they are raised only by their matching Execute
            // methods.
            OnErrorTriggerCategorization?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
