/*
 * Raises success and failure notifications for four standing-order operations: create, get
 * bank-side, get, and submit. Each operation has a pair of public events, one carrying an API
 * response and one carrying an exception. Internal Execute methods wrap that value in event args
 * and raise the matching event. Handlers run synchronously on the thread that calls the Execute
 * method.
 */
using System;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Holds no state of its own beyond the subscriber lists of its eight events.
    /// </summary>
    public class StandingOrdersApiEvents
    {
        ///<summary>
        /// Occurs when CreateStandingOrder succeeds. 
        ///</summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnCreateStandingOrder;
        ///<summary>
        /// Occurs when CreateStandingOrder fails. 
        ///</summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorCreateStandingOrder;
        /// <summary>
        /// The null-conditional invoke reads the delegate once, so an event with no subscribers
        /// does nothing and allocates no event args.
        /// </summary>
        internal void ExecuteOnCreateStandingOrder(StandingOrdersApi.CreateStandingOrderApiResponse apiResponse)  =>
            OnCreateStandingOrder?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse)); 
        /// <summary>
        /// An exception thrown by a handler is not caught here and propagates to whoever called
        /// this method.
        /// </summary>
        internal void ExecuteOnErrorCreateStandingOrder(Exception exception)  =>
            OnErrorCreateStandingOrder?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception)); 

        ///<summary>
        /// Occurs when GetBankSideStandingOrders succeeds. 
        ///</summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnGetBankSideStandingOrders;
        ///<summary>
        /// Occurs when GetBankSideStandingOrders fails. 
        ///</summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorGetBankSideStandingOrders;
        /// <summary>
        /// The strongly typed bank-side response is wrapped in the shared ApiResponseEventArgs, so
        /// every success event uses the same argument type.
        /// </summary>
        internal void ExecuteOnGetBankSideStandingOrders(StandingOrdersApi.GetBankSideStandingOrdersApiResponse apiResponse)  =>
            OnGetBankSideStandingOrders?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse)); 
        internal void ExecuteOnErrorGetBankSideStandingOrders(Exception exception)  =>
            OnErrorGetBankSideStandingOrders?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception)); 

        ///<summary>
        /// Occurs when GetStandingOrders succeeds. 
        ///</summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnGetStandingOrders;
        ///<summary>
        /// Occurs when GetStandingOrders fails. 
        ///</summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorGetStandingOrders;
        /// <summary>
        /// The sender passed to handlers is this events object, not the API client.
        /// </summary>
        internal void ExecuteOnGetStandingOrders(StandingOrdersApi.GetStandingOrdersApiResponse apiResponse)  =>
            OnGetStandingOrders?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse)); 
        internal void ExecuteOnErrorGetStandingOrders(Exception exception)  =>
            OnErrorGetStandingOrders?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception)); 

        ///<summary>
        /// Occurs when SubmitStandingOrder succeeds. 
        ///</summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnSubmitStandingOrder;
        ///<summary>
        /// Occurs when SubmitStandingOrder fails. 
        ///</summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorSubmitStandingOrder;
        /// <summary>
        /// Follows the same pattern as the create pair: a success event receives the wrapped
        /// response.
        /// </summary>
        internal void ExecuteOnSubmitStandingOrder(StandingOrdersApi.SubmitStandingOrderApiResponse apiResponse)  =>
            OnSubmitStandingOrder?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse)); 
        /// <summary>
        /// A failure event receives the wrapped exception, which is raised only when at least one
        /// handler is attached.
        /// </summary>
        internal void ExecuteOnErrorSubmitStandingOrder(Exception exception)  =>
            OnErrorSubmitStandingOrder?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception)); 

    }
}
