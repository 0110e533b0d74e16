using System;

namespace io.zaldatec.web_form_20.Api
{
    public class PaymentInitiationServicesApiEvents
    {
        #region CreateForDirectDebitWithAccountId

        /// <summary>
        /// Created upon API completion.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs>? OnCreateForDirectDebitWithAccountId;
        /// <summary>
        /// Created upon API error.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs>? OnErrorCreateForDirectDebitWithAccountId;

        internal void ExecuteOnCreateForDirectDebitWithAccountId(PaymentInitiationServicesApi.CreateForDirectDebitWithAccountIdApiResponse apiResponse)
        {
            OnCreateForDirectDebitWithAccountId?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorCreateForDirectDebitWithAccountId(Exception exception)
        {
            OnErrorCreateForDirectDebitWithAccountId?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        #endregion

        #region CreateForPaymentWithAccountId

        /// <summary>
        /// Created upon API completion.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs>? OnCreateForPaymentWithAccountId;
        /// <summary>
        /// Created upon API error.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs>? OnErrorCreateForPaymentWithAccountId;

        internal void ExecuteOnCreateForPaymentWithAccountId(PaymentInitiationServicesApi.CreateForPaymentWithAccountIdApiResponse apiResponse)
        {
            OnCreateForPaymentWithAccountId?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorCreateForPaymentWithAccountId(Exception exception)
        {
            OnErrorCreateForPaymentWithAccountId?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        #endregion

        #region CreateForStandalonePayment

        /// <summary>
        /// Created upon API completion.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs>? OnCreateForStandalonePayment;
        /// <summary>
        /// Created upon API error.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs>? OnErrorCreateForStandalonePayment;

        internal void ExecuteOnCreateForStandalonePayment(PaymentInitiationServicesApi.CreateForStandalonePaymentApiResponse apiResponse)
        {
            OnCreateForStandalonePayment?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorCreateForStandalonePayment(Exception exception)
        {
            OnErrorCreateForStandalonePayment?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        #endregion

        #region CreateForStandingOrder

        /// <summary>
        /// Created upon API completion.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs>? OnCreateForStandingOrder;
        /// <summary>
        /// Created upon API error.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs>? OnErrorCreateForStandingOrder;

        internal void ExecuteOnCreateForStandingOrder(PaymentInitiationServicesApi.CreateForStandingOrderApiResponse apiResponse)
        {
            OnCreateForStandingOrder?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorCreateForStandingOrder(Exception exception)
        {
            OnErrorCreateForStandingOrder?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        #endregion
    }
}
