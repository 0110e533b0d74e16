using System;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api {
    /// <summary>
    /// Per-operation notification hub for CategoriesApi calls. Each operation has a success event
    /// and an error event, and each one is raised by its matching internal Execute method. Handlers
    /// run synchronously on the thread that calls Execute, so a slow handler delays that caller,
    /// and an exception thrown by a handler propagates back into it.
    /// </summary>
    public class CategoriesApiEvents {
        /// <summary>
        /// Occurs after the server returns an HTTP response for a successful CreateCategory API call.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnCreateCategory;

        /// <summary>
        /// Occurs when the server returns with an HTTP status code indicating an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorCreateCategory;

        internal void ExecuteOnCreateCategory(CategoriesApi.CreateCategoryApiResponse apiResponse) {
            // The ?. operator reads the delegate field once, so a handler that unsubscribes on
            // another thread between the check and the call cannot cause a NullReferenceException.
            // With no subscribers, no event args object is allocated.
            OnCreateCategory?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// The exception is passed through as given and wrapped only for delivery. Raising this
        /// event does not rethrow it, so whether the caller still sees the failure is up to the
        /// code calling this method.
        /// </summary>
        internal void ExecuteOnErrorCreateCategory(Exception exception) {
            OnErrorCreateCategory?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs after the server returns an HTTP response for a successful DeleteAllCategories API call.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnDeleteAllCategories;

        /// <summary>
        /// Occurs when the server returns with an HTTP status code indicating an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorDeleteAllCategories;

        /// <summary>
        /// The response is wrapped in the non-generic ApiResponseEventArgs, so handlers must cast
        /// it back to DeleteAllCategoriesApiResponse to read operation-specific data.
        /// </summary>
        internal void ExecuteOnDeleteAllCategories(CategoriesApi.DeleteAllCategoriesApiResponse apiResponse) {
            OnDeleteAllCategories?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDeleteAllCategories(Exception exception) {
            OnErrorDeleteAllCategories?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs after the server returns an HTTP response for a successful DeleteCategory API call.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnDeleteCategory;

        /// <summary>
        /// Occurs when the server returns with an HTTP status code indicating an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorDeleteCategory;

        /// <summary>
        /// Subscribing to OnDeleteCategory does not deliver DeleteAllCategories results. Each
        /// operation has its own event, so a handler that cares about both must attach to both.
        /// </summary>
        internal void ExecuteOnDeleteCategory(CategoriesApi.DeleteCategoryApiResponse apiResponse) {
            OnDeleteCategory?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDeleteCategory(Exception exception) {
            OnErrorDeleteCategory?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs after the server returns an HTTP response for a successful EditCategory API call.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnEditCategory;

        /// <summary>
        /// Occurs when the server returns with an HTTP status code indicating an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorEditCategory;

        internal void ExecuteOnEditCategory(CategoriesApi.EditCategoryApiResponse apiResponse) {
            OnEditCategory?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorEditCategory(Exception exception) {
            OnErrorEditCategory?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs after the server returns an HTTP response for a successful GetAndSearchAllCategories API call.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnGetAndSearchAllCategories;

        /// <summary>
        /// Occurs when the server returns with an HTTP status code indicating an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorGetAndSearchAllCategories;

        /// <summary>
        /// Like every success event here, this runs once per response passed in. Handlers receive
        /// no context besides the response and the sender, which is always this instance.
        /// </summary>
        internal void ExecuteOnGetAndSearchAllCategories(CategoriesApi.GetAndSearchAllCategoriesApiResponse apiResponse) {
            OnGetAndSearchAllCategories?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetAndSearchAllCategories(Exception exception) {
            OnErrorGetAndSearchAllCategories?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs after the server returns an HTTP response for a successful GetCashFlows API call.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnGetCashFlows;

        /// <summary>
        /// Occurs when the server returns with an HTTP status code indicating an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorGetCashFlows;

        /// <summary>
        /// The sender is this events object, not the CategoriesApi instance, so handlers shared
        /// across several APIs cannot tell them apart by sender.
        /// </summary>
        internal void ExecuteOnGetCashFlows(CategoriesApi.GetCashFlowsApiResponse apiResponse) {
            OnGetCashFlows?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetCashFlows(Exception exception) {
            OnErrorGetCashFlows?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs after the server returns an HTTP response for a successful GetCategory API call.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnGetCategory;

        /// <summary>
        /// Occurs when the server returns with an HTTP status code indicating an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorGetCategory;

        internal void ExecuteOnGetCategory(CategoriesApi.GetCategoryApiResponse apiResponse) {
            OnGetCategory?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetCategory(Exception exception) {
            OnErrorGetCategory?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs after the server returns an HTTP response for a successful TrainCategorization API call.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnTrainCategorization;

        /// <summary>
        /// Occurs when the server returns with an HTTP status code indicating an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorTrainCategorization;

        /// <summary>
        /// Multicast handlers run in subscription order. If one handler throws, the remaining
        /// handlers for that event are skipped.
        /// </summary>
        internal void ExecuteOnTrainCategorization(CategoriesApi.TrainCategorizationApiResponse apiResponse) {
            OnTrainCategorization?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorTrainCategorization(Exception exception) {
            OnErrorTrainCategorization?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
