using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;
using io.zaldatec.web_form_20.Model;

namespace io.zaldatec.web_form_20.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface IPaymentInitiationServicesApi : IApi
    {
        /// <summary>
        /// An event instance containing the API's available hooks.<br/>
        /// To change an API's default behaviour in certain areas,<br/>
        /// the corresponding hook can be assigned its custom implementation.
        /// </summary>
        PaymentInitiationServicesApiEvents Events { get; }






        /// <summary>
        /// Starts a Web Form to authorize the initiation of a<br/>
        /// SEPA direct debit (a.k.a. Lastschrift) at the online bank,<br/>
        /// with the given bank account already set for the transfer.
        /// </summary>
        Task<ICreateForDirectDebitWithAccountIdApiResponse> CreateForDirectDebitWithAccountIdAsync(DirectDebitWithAccountDetails directDebitWithAccountDetails, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="CreateForDirectDebitWithAccountIdAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<ICreateForDirectDebitWithAccountIdApiResponse> CreateForDirectDebitWithAccountIdOrDefaultAsync(DirectDebitWithAccountDetails directDebitWithAccountDetails, CancellationToken cancellationToken = default);






        /// <summary>
        /// Starts a Web Form to authorize the initiation of a bank payment,<br/>
        /// with the given bank account already set for the transfer.
        /// </summary>
        Task<ICreateForPaymentWithAccountIdApiResponse> CreateForPaymentWithAccountIdAsync(PaymentWithAccountDetails paymentWithAccountDetails, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="CreateForPaymentWithAccountIdAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<ICreateForPaymentWithAccountIdApiResponse> CreateForPaymentWithAccountIdOrDefaultAsync(PaymentWithAccountDetails paymentWithAccountDetails, CancellationToken cancellationToken = default);






        /// <summary>
        /// Starts a Web Form to authorize the initiation of a standalone<br/>
        /// bank payment, not associated with or to be used with a specific<br/>
        /// existing bank account.
        /// </summary>
        Task<ICreateForStandalonePaymentApiResponse> CreateForStandalonePaymentAsync(StandalonePaymentDetails standalonePaymentDetails, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="CreateForStandalonePaymentAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<ICreateForStandalonePaymentApiResponse> CreateForStandalonePaymentOrDefaultAsync(StandalonePaymentDetails standalonePaymentDetails, CancellationToken cancellationToken = default);






        /// <summary>
        /// Starts a Web Form to authorize the creation of a standing order,<br/>
        /// i.e. a payment that is transferred in regular intervals.
        /// </summary>
        Task<ICreateForStandingOrderApiResponse> CreateForStandingOrderAsync(StandingOrderDetails standingOrderDetails, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="CreateForStandingOrderAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<ICreateForStandingOrderApiResponse> CreateForStandingOrderOrDefaultAsync(StandingOrderDetails standingOrderDetails, CancellationToken cancellationToken = default);




    }
}
