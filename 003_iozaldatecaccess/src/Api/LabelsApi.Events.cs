/*
 * Raises notification events for six label operations: create, delete all, delete one, edit,
 * get-and-search all, and get one. Each operation has a success event and an error event. Its
 * internal Execute method wraps either the typed response in ApiResponseEventArgs or the exception
 * in ExceptionEventArgs, with this object as sender. Handlers run synchronously on the thread that
 * calls Execute, in subscription order.
 */
using System;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;



#pragma warning disable 1591

namespace io.zaldatec.access.Api
{
    public class LabelsApiEvents
    {
        /// <summary>
        /// Handlers receive the response through the shared ApiResponseEventArgs type, so they need
        /// to cast it back to the specific response type, such as LabelsApi.CreateLabelApiResponse,
        /// to read typed data.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnCreateLabel;

        public event EventHandler<ExceptionEventArgs> OnErrorCreateLabel;

        /// <summary>
        /// Because these methods are internal, only code in the same assembly can raise the events.
        /// The ?. operator reads the delegate once, so a handler unsubscribing between the check
        /// and the call cannot cause a null dereference. With no subscribers, the response is
        /// simply dropped.
        /// </summary>
        internal void ExecuteOnCreateLabel(LabelsApi.CreateLabelApiResponse apiResponse)
        {
            OnCreateLabel?.Invoke(this,  new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// The exception is only wrapped and passed to handlers, never rethrown here. Whether it
        /// propagates further is up to the caller.
        /// </summary>
        internal void ExecuteOnErrorCreateLabel(Exception exception)
        {
            OnErrorCreateLabel?.Invoke(this,  new ExceptionEventArgs(exception));
        }

        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnDeleteAllLabels;

        public event EventHandler<ExceptionEventArgs> OnErrorDeleteAllLabels;

        internal void ExecuteOnDeleteAllLabels(LabelsApi.DeleteAllLabelsApiResponse apiResponse)
        {
            OnDeleteAllLabels?.Invoke(this,  new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDeleteAllLabels(Exception exception)
        {
            OnErrorDeleteAllLabels?.Invoke(this,  new ExceptionEventArgs(exception));
        }

        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnDeleteLabel;

        public event EventHandler<ExceptionEventArgs> OnErrorDeleteLabel;

        /// <summary>
        /// If a handler throws, that exception escapes to the caller of this method, and any later
        /// handlers are skipped.
        /// </summary>
        internal void ExecuteOnDeleteLabel(LabelsApi.DeleteLabelApiResponse apiResponse)
        {
            OnDeleteLabel?.Invoke(this,  new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDeleteLabel(Exception exception)
        {
            OnErrorDeleteLabel?.Invoke(this,  new ExceptionEventArgs(exception));
        }

        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnEditLabel;

        public event EventHandler<ExceptionEventArgs> OnErrorEditLabel;

        internal void ExecuteOnEditLabel(LabelsApi.EditLabelApiResponse apiResponse)
        {
            OnEditLabel?.Invoke(this,  new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorEditLabel(Exception exception)
        {
            OnErrorEditLabel?.Invoke(this,  new ExceptionEventArgs(exception));
        }

        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnGetAndSearchAllLabels;

        public event EventHandler<ExceptionEventArgs> OnErrorGetAndSearchAllLabels;

        internal void ExecuteOnGetAndSearchAllLabels(LabelsApi.GetAndSearchAllLabelsApiResponse apiResponse)
        {
            OnGetAndSearchAllLabels?.Invoke(this,  new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetAndSearchAllLabels(Exception exception)
        {
            OnErrorGetAndSearchAllLabels?.Invoke(this,  new ExceptionEventArgs(exception));
        }

        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnGetLabel;

        public event EventHandler<ExceptionEventArgs> OnErrorGetLabel;

        internal void ExecuteOnGetLabel(LabelsApi.GetLabelApiResponse apiResponse)
        {
            OnGetLabel?.Invoke(this,  new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// This error method follows the same pattern as the others: nothing happens when no
        /// handler is attached.
        /// </summary>
        internal void ExecuteOnErrorGetLabel(Exception exception)
        {
            OnErrorGetLabel?.Invoke(this,  new ExceptionEventArgs(exception));
        }
    }
}
#pragma warning restore 1591
