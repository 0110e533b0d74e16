using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Client;
using io.zaldatec.web_form_20.Model;
using io.zaldatec.web_form_20.Api;
using Microsoft.Extensions.Logging;
using System.Web;

namespace io.zaldatec.web_form_20.Api
{
    /// <summary>
    /// Hooks for the web-form operations. Each operation has a success event, raised for every
    /// status code, and an error event, raised before the exception propagates.
    /// </summary>
    public class WebFormsApiEvents
    {
        /// <summary>
        /// Called after the server responds to the request
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCancelWebForm;

        /// <summary>
        /// Called when CancelWebForm encounters an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorCancelWebForm;

        /// <summary>
        /// Handlers run synchronously, so a slow subscriber delays the caller of CancelWebForm.
        /// </summary>
        internal void ExecuteOnCancelWebForm(WebFormsApi.CancelWebFormApiResponse apiResponse)
        {
            OnCancelWebForm?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoked with the exception that is about to be rethrown. Handlers should not throw from
        /// here.
        /// </summary>
        internal void ExecuteOnErrorCancelWebForm(Exception exception)
        {
            OnErrorCancelWebForm?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Called after the server responds to the request
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDeleteWebForm;

        /// <summary>
        /// Called when DeleteWebForm encounters an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorDeleteWebForm;

        internal void ExecuteOnDeleteWebForm(WebFormsApi.DeleteWebFormApiResponse apiResponse)
        {
            OnDeleteWebForm?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDeleteWebForm(Exception exception)
        {
            OnErrorDeleteWebForm?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Called after the server responds to the request
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetWebForm;

        /// <summary>
        /// Called when GetWebForm encounters an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetWebForm;

        /// <summary>
        /// A null-conditional invoke means that raising with no subscribers does nothing.
        /// </summary>
        internal void ExecuteOnGetWebForm(WebFormsApi.GetWebFormApiResponse apiResponse)
        {
            OnGetWebForm?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetWebForm(Exception exception)
        {
            OnErrorGetWebForm?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Called after the server responds to the request
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetWebForms;

        /// <summary>
        /// Called when GetWebForms encounters an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetWebForms;

        internal void ExecuteOnGetWebForms(WebFormsApi.GetWebFormsApiResponse apiResponse)
        {
            OnGetWebForms?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// The same exception instance is passed to the handlers and then rethrown to the caller.
        /// </summary>
        internal void ExecuteOnErrorGetWebForms(Exception exception)
        {
            OnErrorGetWebForms?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
