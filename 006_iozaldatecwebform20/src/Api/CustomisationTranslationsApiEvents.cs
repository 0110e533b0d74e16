using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Api
{
    /// <summary>
    /// Contains a collection of API client event handlers.
    /// </summary>
    public class CustomisationTranslationsApiEvents
    {
        /// <summary>
        /// Can be assigned an event handler that will be invoked after successful execution of CreateTranslationAsync(string, string, string, string, string, bool, string, bool).
        /// event handler signature: (object sender, <see cref = "io.zaldatec.web_form_20.Api.CustomisationTranslationsApi.CreateTranslationApiResponse" /> apiResponse)
        /// </summary>
        public event System.EventHandler<ApiResponseEventArgs>? OnCreateTranslation;

        /// <summary>
        /// Can be assigned an event handler that will be invoked after a failing call to CreateTranslationAsync(string, string, string, string, string, bool, string, bool).
        /// event handler signature: (object sender, <see cref = "ExceptionEventArgs" /> arguments)
        /// </summary>
        public event System.EventHandler<ExceptionEventArgs>? OnErrorCreateTranslation;

        /// <summary>
        /// Raises OnCreateTranslation with this events object as sender, not the API client;
        /// handlers that need the typed response must cast ApiResponseEventArgs' payload back to
        /// CreateTranslationApiResponse.
        /// </summary>
        internal void ExecuteOnCreateTranslation(CustomisationTranslationsApi.CreateTranslationApiResponse apiResponse)
        {
            // The null-conditional invoke reads the delegate once, so a handler removed on another
            // thread between check and call cannot cause a NullReferenceException; with no
            // subscribers nothing is allocated or raised.
            OnCreateTranslation?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Handlers run synchronously on the caller's thread, so an exception thrown by a handler
        /// propagates out of this method into the calling code.
        /// </summary>
        internal void ExecuteOnErrorCreateTranslation(System.Exception exception)
        {
            // The original exception is wrapped unchanged in ExceptionEventArgs, so handlers see
            // the same instance, including its stack trace.
            OnErrorCreateTranslation?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Can be assigned an event handler that will be invoked after successful execution of DeleteTranslationAsync(string, string, string, string).
        /// event handler signature: (object sender, <see cref = "io.zaldatec.web_form_20.Api.CustomisationTranslationsApi.DeleteTranslationApiResponse" /> apiResponse)
        /// </summary>
        public event System.EventHandler<ApiResponseEventArgs>? OnDeleteTranslation;

        /// <summary>
        /// Can be assigned an event handler that will be invoked after a failing call to DeleteTranslationAsync(string, string, string, string).
        /// event handler signature: (object sender, <see cref = "ExceptionEventArgs" /> arguments)
        /// </summary>
        public event System.EventHandler<ExceptionEventArgs>? OnErrorDeleteTranslation;

        /// <summary>
        /// Same contract as ExecuteOnCreateTranslation: sender is this object and every subscriber
        /// runs in order of subscription before this returns.
        /// </summary>
        internal void ExecuteOnDeleteTranslation(CustomisationTranslationsApi.DeleteTranslationApiResponse apiResponse)
        {
            OnDeleteTranslation?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Error path for deletes; raising the event does not handle or swallow the exception for
        /// the caller.
        /// </summary>
        internal void ExecuteOnErrorDeleteTranslation(System.Exception exception)
        {
            OnErrorDeleteTranslation?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Can be assigned an event handler that will be invoked after successful execution of GetTranslationAsync(string, string, string, string, string).
        /// event handler signature: (object sender, <see cref = "io.zaldatec.web_form_20.Api.CustomisationTranslationsApi.GetTranslationApiResponse" /> apiResponse)
        /// </summary>
        public event System.EventHandler<ApiResponseEventArgs>? OnGetTranslation;

        /// <summary>
        /// Can be assigned an event handler that will be invoked after a failing call to GetTranslationAsync(string, string, string, string, string).
        /// event handler signature: (object sender, <see cref = "ExceptionEventArgs" /> arguments)
        /// </summary>
        public event System.EventHandler<ExceptionEventArgs>? OnErrorGetTranslation;

        /// <summary>
        /// Same contract as the other success raisers, for a single fetched translation.
        /// </summary>
        internal void ExecuteOnGetTranslation(CustomisationTranslationsApi.GetTranslationApiResponse apiResponse)
        {
            OnGetTranslation?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Error path for single fetches, wrapping the exception unchanged.
        /// </summary>
        internal void ExecuteOnErrorGetTranslation(System.Exception exception)
        {
            OnErrorGetTranslation?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Can be assigned an event handler that will be invoked after successful execution of GetTranslationsAsync(string, string, string, string).
        /// event handler signature: (object sender, <see cref = "io.zaldatec.web_form_20.Api.CustomisationTranslationsApi.GetTranslationsApiResponse" /> apiResponse)
        /// </summary>
        public event System.EventHandler<ApiResponseEventArgs>? OnGetTranslations;

        /// <summary>
        /// Can be assigned an event handler that will be invoked after a failing call to GetTranslationsAsync(string, string, string, string).
        /// event handler signature: (object sender, <see cref = "ExceptionEventArgs" /> arguments)
        /// </summary>
        public event System.EventHandler<ExceptionEventArgs>? OnErrorGetTranslations;

        /// <summary>
        /// Same contract again, for the list of translations.
        /// </summary>
        internal void ExecuteOnGetTranslations(CustomisationTranslationsApi.GetTranslationsApiResponse apiResponse)
        {
            OnGetTranslations?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Error path for listing, wrapping the exception unchanged.
        /// </summary>
        internal void ExecuteOnErrorGetTranslations(System.Exception exception)
        {
            OnErrorGetTranslations?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
