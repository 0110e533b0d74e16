using io.zaldatec.access.Model;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public interface IPaymentsApi : IApi
{
    /// <summary>
    /// An event to set server configuration.
    /// </summary>
    PaymentsApiEvents Events { get; }

    /// <summary>
    /// **Beta release note:** This API is still in development.   Creates and submits a new direct debit payment at a bank of your user&#39;s choosing (based on their existing bank connection at zaldaTec, i.e. their previous consent using the Web Form 2.0). If the bank requires a SCA for submitting the payment, the response will contain SCA redirect information.  The bank connection of the given account that should be used for creating the payment is determined as follows:<br/> &lt;ul&gt;   &lt;li&gt;If the account identified by the given &lt;i&gt;id&lt;/i&gt; is still contained in a bank connection at zaldaTec, then that bank connection will be used for doing the payment.&lt;/li&gt;   &lt;li&gt;If said account is not anymore contained in a bank connection (i.e. was deleted by the bank), then zaldaTec tries to find another ONLINE account where the creditor details are the same                (identified by IBAN) as in the given account. If such an account is found, then the bank connection of that account will be used for doing the payment.&lt;/li&gt; &lt;/ul&gt;<br/> Note that the authentication of the authenticationMode &#39;DECOUPLED&#39; is not supported. In this case, zaldaTec will respond with the zaldaTec web form 2.0 URL
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call.</exception>
    Task<ICreateDirectDebitApiResponse> CreateDirectDebitAsync(CreateDirectDebitParams createDirectDebitParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// **Beta release note:** This API is still in development.   Creates and submits a new direct debit payment at a bank of your user&#39;s choosing (based on their existing bank connection at zaldaTec, i.e. their previous consent using the Web Form 2.0). If the bank requires a SCA for submitting the payment, the response will contain SCA redirect information.  The bank connection of the given account that should be used for creating the payment is determined as follows:<br/> &lt;ul&gt;   &lt;li&gt;If the account identified by the given &lt;i&gt;id&lt;/i&gt; is still contained in a bank connection at zaldaTec, then that bank connection will be used for doing the payment.&lt;/li&gt;   &lt;li&gt;If said account is not anymore contained in a bank connection (i.e. was deleted by the bank), then zaldaTec tries to find another ONLINE account where the creditor details are the same                (identified by IBAN) as in the given account. If such an account is found, then the bank connection of that account will be used for doing the payment.&lt;/li&gt; &lt;/ul&gt;<br/> Note that the authentication of the authenticationMode &#39;DECOUPLED&#39; is not supported. In this case, zaldaTec will respond with the zaldaTec web form 2.0 URL
    /// </summary>
    /// <returns>Task of <see cref="ICreateDirectDebitApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<ICreateDirectDebitApiResponse?> CreateDirectDebitOrDefaultAsync(CreateDirectDebitParams createDirectDebitParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// **Beta release note:** This API is still in development.   Creates and submits a new money transfer at a bank of your user&#39;s choosing (based on their existing bank connection at zaldaTec, i.e. their previous consent using the Web Form 2.0). If the bank requires a SCA for submitting the payment, the response will contain SCA redirect information.  The bank connection of the given account that should be used for creating the payment is determined as follows:<br/> &lt;ul&gt;   &lt;li&gt;If the account identified by the given &lt;i&gt;id&lt;/i&gt; is still contained in a bank connection at zaldaTec, then that bank connection will be used for doing the payment.&lt;/li&gt;   &lt;li&gt;If said account is not anymore contained in a bank connection (i.e. was deleted by the bank), then zaldaTec tries to find another ONLINE account where the creditor details are the same                (identified by IBAN) as in the given account. If such an account is found, then the bank connection of that account will be used for doing the payment.&lt;/li&gt; &lt;/ul&gt;<br/> Note that the authentication of the authenticationMode &#39;DECOUPLED&#39; is not supported. In this case, zaldaTec will respond with the zaldaTec web form 2.0 URL
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call.</exception>
    Task<ICreateMoneyTransferApiResponse> CreateMoneyTransferAsync(CreateMoneyTransferParams createMoneyTransferParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// **Beta release note:** This API is still in development.   Creates and submits a new money transfer at a bank of your user&#39;s choosing (based on their existing bank connection at zaldaTec, i.e. their previous consent using the Web Form 2.0). If the bank requires a SCA for submitting the payment, the response will contain SCA redirect information.  The bank connection of the given account that should be used for creating the payment is determined as follows:<br/> &lt;ul&gt;   &lt;li&gt;If the account identified by the given &lt;i&gt;id&lt;/i&gt; is still contained in a bank connection at zaldaTec, then that bank connection will be used for doing the payment.&lt;/li&gt;   &lt;li&gt;If said account is not anymore contained in a bank connection (i.e. was deleted by the bank), then zaldaTec tries to find another ONLINE account where the creditor details are the same                (identified by IBAN) as in the given account. If such an account is found, then the bank connection of that account will be used for doing the payment.&lt;/li&gt; &lt;/ul&gt;<br/> Note that the authentication of the authenticationMode &#39;DECOUPLED&#39; is not supported. In this case, zaldaTec will respond with the zaldaTec web form 2.0 URL
    /// </summary>
    /// <returns>Task of <see cref="ICreateMoneyTransferApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<ICreateMoneyTransferApiResponse?> CreateMoneyTransferOrDefaultAsync(CreateMoneyTransferParams createMoneyTransferParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// **Beta release note:** This API is still in development.   Returns a list of your user&#39;s payments that have been made on behalf of zaldaTec. Payments are sorted by ID in descending order (i.e. the newest entries appear first).
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IGetPaymentsApiResponse> GetPaymentsAsync(Option<List<long>> ids = default, Option<List<long>> accountIds = default, Option<decimal> minAmount = default, Option<decimal> maxAmount = default, Option<List<string>> status = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// **Beta release note:** This API is still in development.   Returns a list of your user&#39;s payments that have been made on behalf of zaldaTec. Payments are sorted by ID in descending order (i.e. the newest entries appear first).
    /// </summary>
    /// <returns>Task of <see cref="IGetPaymentsApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IGetPaymentsApiResponse?> GetPaymentsOrDefaultAsync(Option<List<long>> ids = default, Option<List<long>> accountIds = default, Option<decimal> minAmount = default, Option<decimal> maxAmount = default, Option<List<string>> status = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// **Beta release note:** This API is still in development.   Submits a new payment at a bank of your user&#39;s choosing (based on their existing bank connection at zaldaTec, i.e. their previous consent using the Web Form 2.0). If the bank requires a SCA for submitting the payment, the response will contain SCA redirect information.  The bank connection of the given account that should be used for creating the payment is determined as follows:<br/> &lt;ul&gt;   &lt;li&gt;If the account identified by the given &lt;i&gt;id&lt;/i&gt; is still contained in a bank connection at zaldaTec, then that bank connection will be used for doing the payment.&lt;/li&gt;   &lt;li&gt;If said account is not anymore contained in a bank connection (i.e. was deleted by the bank), then zaldaTec tries to find another ONLINE account where the creditor details are the same                (identified by IBAN) as in the given account. If such an account is found, then the bank connection of that account will be used for doing the payment.&lt;/li&gt; &lt;/ul&gt;<br/> Note that for some PSUs submitted payments may be required to be authorized by a second PSU (depending on the account type and contract with that PSU). This is handled by zaldaTec by redirecting to the SCA regardless of the continueSCA parameter. See the field 'requiredPsuCount' in the Payment resource.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call.</exception>
    Task<ISubmitPaymentApiResponse> SubmitPaymentAsync(SubmitPaymentParams submitPaymentParams, Option<string> pSUIPAddress = default, Option<string> pSUDeviceOS = default, Option<string> pSUUserAgent = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// **Beta release note:** This API is still in development.   Submits a new payment at a bank of your user&#39;s choosing (based on their existing bank connection at zaldaTec, i.e. their previous consent using the Web Form 2.0). If the bank requires a SCA for submitting the payment, the response will contain SCA redirect information.  The bank connection of the given account that should be used for creating the payment is determined as follows:<br/> &lt;ul&gt;   &lt;li&gt;If the account identified by the given &lt;i&gt;id&lt;/i&gt; is still contained in a bank connection at zaldaTec, then that bank connection will be used for doing the payment.&lt;/li&gt;   &lt;li&gt;If said account is not anymore contained in a bank connection (i.e. was deleted by the bank), then zaldaTec tries to find another ONLINE account where the creditor details are the same                (identified by IBAN) as in the given account. If such an account is found, then the bank connection of that account will be used for doing the payment.&lt;/li&gt; &lt;/ul&gt;<br/> Note that for some PSUs submitted payments may be required to be authorized by a second PSU (depending on the account type and contract with that PSU). This is handled by zaldaTec by redirecting to the SCA regardless of the continueSCA parameter. See the field 'requiredPsuCount' in the Payment resource.
    /// </summary>
    /// <returns>Task of <see cref="ISubmitPaymentApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<ISubmitPaymentApiResponse?> SubmitPaymentOrDefaultAsync(SubmitPaymentParams submitPaymentParams, Option<string> pSUIPAddress = default, Option<string> pSUDeviceOS = default, Option<string> pSUUserAgent = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);
}
