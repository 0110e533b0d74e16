/*
 * Turns this service's request contracts into zaldaTec client models, sends them, and maps the
 * replies back into contract responses. Four methods open web forms, and each follows the same
 * path: build an API object around the request's token, map the request into the client model,
 * post it, read the request id, then read the created web form. Optional strings that are null or
 * empty, and optional values that are null, become unset Options, so an empty string is never
 * passed on as a value. GetPayments follows the same path through the access API and reads an ok
 * page instead. Between calls, the instance holds only the two HTTP clients, the logger factory
 * and the shared JSON options from the constructor.
 */
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Mapping;
using io.zaldatec.access.Api;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Api;
using io.zaldatec.web_form_20.Model;
using Microsoft.Extensions.Logging;
using System.Linq;
using obletec.zaldaTec.Contracts.Requests;
using static obletec.zaldaTec.Mapping.CommonMappingExtensions;
using static obletec.zaldaTec.Mapping.PaymentMappingExtensions;

namespace obletec.zaldaTec.Services
{
    /// <summary>
    /// Opens zaldaTec web forms for standing orders, single or batch transfers, transfers from a
    /// linked account and direct debits, and reads a user's payments. Each call builds a fresh API
    /// client around the caller's access token, so one instance never carries a user's credentials
    /// from one call to the next.
    /// </summary>
    public class PaymentService
    {
        /// <summary>
        /// The factory is kept so that each API object built per call gets its own typed logger,
        /// and also receives the factory itself.
        /// </summary>
        private readonly ILoggerFactory _loggerFactory;
        private readonly HttpClient _httpClient;
        private readonly HttpClient _httpClientWebForm;
        /// <summary>
        /// Passed unchanged to the API objects of both helpers, so request and response bodies of
        /// both APIs go through the same serializer options.
        /// </summary>
        private readonly JsonSerializerOptionsProvider _jsonOptionsProvider;
        private readonly ILogger<PaymentService> _logger;

        /// <summary>
        /// The two named HTTP clients are created once here and shared by every API object this
        /// service builds. The factory registrations for "zaldatec" and "zaldatec-webform" decide base
        /// address and handlers, so renaming either string breaks that wiring.
        /// </summary>
        public PaymentService(
            ILoggerFactory loggerFactory,
            IHttpClientFactory httpClientFactory,
            JsonSerializerOptionsProvider jsonOptionsProvider)
        {
            _loggerFactory = loggerFactory;
            _logger = loggerFactory.CreateLogger<PaymentService>();
            _jsonOptionsProvider = jsonOptionsProvider;
            _httpClient = httpClientFactory.CreateClient("zaldatec");
            _httpClientWebForm = httpClientFactory.CreateClient("zaldatec-webform");
        }

        #region Helpers

        /// <summary>
        /// Uses the "zaldatec" client, for access-API calls such as listing payments. The token is
        /// fixed for the life of this API object, so a token that expires partway through is not
        /// refreshed here.
        /// </summary>
        private PaymentsApi GetApiWithUserCredentials(string accessToken) =>
            new PaymentsApi(
                _loggerFactory.CreateLogger<PaymentsApi>(),
                _loggerFactory,
                _httpClient,
                _jsonOptionsProvider,
                new PaymentsApiEvents(),
                new StaticTokenProvider(accessToken));

        /// <summary>
        /// Uses the "zaldatec-webform" client. Web-form endpoints must go through this client and not
        /// the access-API one, because each named client carries its own configuration.
        /// </summary>
        private PaymentInitiationServicesApi GetWebFormsApiWithUserToken(string accessToken) =>
            new PaymentInitiationServicesApi(
                _loggerFactory.CreateLogger<PaymentInitiationServicesApi>(),
                _loggerFactory,
                _httpClientWebForm,
                _jsonOptionsProvider,
                new PaymentInitiationServicesApiEvents(),
                new StaticTokenProvider(accessToken));

        #endregion

        /// <summary>
        /// Opens a web form for a standing order: one amount to one recipient from StartDate at the
        /// given Frequency. EndDate and DayOfExecution stay unset when null. Returns the mapped web
        /// form, or Success = false with the request id when no created web form comes back.
        /// </summary>
        public async Task<IGetWebFormBankUrlResponse> CreatePaymentAsStandingOrderWebFormAsync(
            Contracts.Requests.StandingOrderRequest request,
            CancellationToken token = default)
        {
            // Each call makes a new API object bound to request.AuthToken. Nothing in this method
            // checks the token before the request is sent.
            var api = GetWebFormsApiWithUserToken(request.AuthToken);

            // Callbacks is built only when the request carries one. A Callbacks whose Finalised is
            // null or empty still produces an object with finalised unset. That object is then
            // wrapped and sent, because the later test only asks whether it is null.
            io.zaldatec.web_form_20.Model.Callbacks? callbacks = null;
            if (request.Callbacks is not null)
            {
                callbacks = new io.zaldatec.web_form_20.Model.Callbacks(
                    finalised: string.IsNullOrEmpty(request.Callbacks.Finalised) ? default(Option<string>) : new Option<string>(request.Callbacks.Finalised));
            }

            // The currency goes through MapToZaldaTecCurrency and then .Value, so a currency that
            // maps to null throws here before anything is sent. Frequency is cast by its numeric
            // value, so both enums must keep matching numbers. Sender is left unset when it is
            // null or its Iban is empty. Example: Purpose "" and Purpose null both give
            // default(Option<string>), while a non-empty Purpose is wrapped and sent.
            var initiationDetails = new io.zaldatec.web_form_20.Model.StandingOrderDetails(
                amount: new io.zaldatec.web_form_20.Model.Amount(request.Amount.Value, CommonMappingExtensions.MapToZaldaTecCurrency(request.Amount.Currency)!.Value),
                recipient: new io.zaldatec.web_form_20.Model.Recipient(request.Recipient.Iban, request.Recipient.Name),
                startDate: request.StartDate,
                frequency: (io.zaldatec.web_form_20.Model.StandingOrderDetails.FrequencyEnum)request.Frequency,
                purpose: string.IsNullOrEmpty(request.Purpose) ? default(Option<string>) : new Option<string>(request.Purpose),
                sepaPurposeCode: string.IsNullOrEmpty(request.SepaPurposeCode) ? default(Option<string>) : new Option<string>(request.SepaPurposeCode),
                endToEndId: string.IsNullOrEmpty(request.EndToEndId) ? default(Option<string>) : new Option<string>(request.EndToEndId),
                sender: request.Sender is null || string.IsNullOrEmpty(request.Sender.Iban)
                    ? default(Option<io.zaldatec.web_form_20.Model.Sender>)
                    : new Option<io.zaldatec.web_form_20.Model.Sender>(new io.zaldatec.web_form_20.Model.Sender(request.Sender.Iban)),
                endDate: request.EndDate is null ? default(Option<DateOnly?>) : new Option<DateOnly?>(request.EndDate),
                dayOfExecution: request.DayOfExecution is null ? default(Option<int?>) : new Option<int?>(request.DayOfExecution),
                profileId: string.IsNullOrEmpty(request.ProfileId) ? default(Option<string>) : new Option<string>(request.ProfileId),
                redirectUrl: string.IsNullOrEmpty(request.RedirectUrl) ? default(Option<string>) : new Option<string>(request.RedirectUrl),
                callbacks: callbacks is null ? default(Option<io.zaldatec.web_form_20.Model.Callbacks>) : new Option<io.zaldatec.web_form_20.Model.Callbacks>(callbacks),
                allowTestBank: request.AllowTestBank is null ? default(Option<bool?>) : new Option<bool?>(request.AllowTestBank));

            // The cancellation token is passed to the HTTP call, so the caller can abort the
            // request.
            var response = await api.CreateForStandingOrderAsync(initiationDetails, token);
            // This method catches nothing, so any exception from ThrowOnError goes straight to the
            // caller.
            response.ThrowOnError();
            // The request id is read before the payload check, so the failure response below still
            // carries it.
            var xRequestId = ((ICreateForStandingOrderApiResponse)response)?.GetXRequestId();

            // The cast requires the response type to implement ICreated<WebForm>. The null test on
            // the result of Created() decides which of the two results below is returned.
            var created = ((ICreated<io.zaldatec.web_form_20.Model.WebForm>?)response)?.Created();
            if (created is null)
            {
                // With no web form, only the request id and Success = false are set here.
                return new GetWebFormBankUrlResponse(xRequestId) { Success = false };
            }
            // An extension from the imported mapping classes turns the created web form into the
            // contract response, carrying the same request id.
            return created.ToGetWebFormBankUrlResponse(xRequestId);
        }

        /// <summary>
        /// Opens a web form for one or more transfers, where each order has its own recipient and
        /// amount. ExecutionDate, batch booking, instant payment and the Sender IBAN sit on the
        /// details object, so they apply to the whole set of orders rather than to single ones.
        /// </summary>
        public async Task<IGetWebFormBankUrlResponse> CreatePaymentAsStandaloneWebFormAsync(
            Contracts.Requests.StandalonePaymentRequest request,
            CancellationToken token = default)
        {
            // Binds the token per call, the same way as the standing-order method, using the
            // web-form client.
            var api = GetWebFormsApiWithUserToken(request.AuthToken);

            // Select is lazy and ToList runs it here, so a null Recipient, Amount or unmapped
            // currency on any order throws at this point, before the request is sent. A null
            // Orders list yields null, not an empty list. When an address is present, each part
            // follows the empty-means-unset rule. Country is cast by its numeric enum value, so
            // both enums must keep matching numbers.
            var orders = request.Orders?
                .Select(o => new io.zaldatec.web_form_20.Model.StandalonePaymentOrder(
                    recipient: new io.zaldatec.web_form_20.Model.StandalonePaymentRecipient(
                        iban: o.Recipient.Iban,
                        name: string.IsNullOrEmpty(o.Recipient.Name) ? default(Option<string>) : new Option<string>(o.Recipient.Name),
                        bic: string.IsNullOrEmpty(o.Recipient.Bic) ? default(Option<string>) : new Option<string>(o.Recipient.Bic),
                        bankName: string.IsNullOrEmpty(o.Recipient.BankName) ? default(Option<string>) : new Option<string>(o.Recipient.BankName),
                        address: (Option<io.zaldatec.web_form_20.Model.AddressData>)(o.Recipient.Address is null
                            ? null
                            : new io.zaldatec.web_form_20.Model.AddressData(
                                street: (string.IsNullOrEmpty(o.Recipient.Address.Street) ? default(Option<string>) : new Option<string>(o.Recipient.Address.Street)),
                                houseNumber: (string.IsNullOrEmpty(o.Recipient.Address.HouseNumber) ? default(Option<string>) : new Option<string>(o.Recipient.Address.HouseNumber)),
                                postCode: (string.IsNullOrEmpty(o.Recipient.Address.PostCode) ? default(Option<string>) : new Option<string>(o.Recipient.Address.PostCode)),
                                city: (string.IsNullOrEmpty(o.Recipient.Address.City) ? default(Option<string>) : new Option<string>(o.Recipient.Address.City)),
                                country: (o.Recipient.Address.Country is null
                                    ? default(Option<io.zaldatec.web_form_20.Model.CountryCode?>)
                                    : new Option<io.zaldatec.web_form_20.Model.CountryCode?>((io.zaldatec.web_form_20.Model.CountryCode)o.Recipient.Address.Country.Value))
                            ))),
                    amount: new io.zaldatec.web_form_20.Model.Amount(o.Amount.Value, CommonMappingExtensions.MapToZaldaTecCurrency(o.Amount.Currency)!.Value),
                    structuredRemittanceInformation: o.StructuredRemittanceInformation is null
                        ? default(Option<List<string>>)
                        : new Option<List<string>>(o.StructuredRemittanceInformation),
                    purpose: string.IsNullOrEmpty(o.Purpose) ? default(Option<string>) : new Option<string>(o.Purpose),
                    sepaPurposeCode: string.IsNullOrEmpty(o.SepaPurposeCode) ? default(Option<string>) : new Option<string>(o.SepaPurposeCode),
                    endToEndId: string.IsNullOrEmpty(o.EndToEndId) ? default(Option<string>) : new Option<string>(o.EndToEndId)))
                .ToList();

            // Uses the same callbacks rule as the standing-order method: a request Callbacks with
            // an empty Finalised is still sent as an object.
            io.zaldatec.web_form_20.Model.Callbacks? callbacks = null;
            if (request.Callbacks is not null)
            {
                callbacks = new io.zaldatec.web_form_20.Model.Callbacks(
                    finalised: string.IsNullOrEmpty(request.Callbacks.Finalised) ? default(Option<string>) : new Option<string>(request.Callbacks.Finalised));
            }

            // There is no top-level amount or recipient here, because those sit on each order.
            // Nullable flags are set only when supplied: InstantPayment = false is sent as false,
            // while null leaves it unset.
            var paymentDetails = new io.zaldatec.web_form_20.Model.StandalonePaymentDetails(
                orders: orders,
                executionDate: request.ExecutionDate is null ? default(Option<DateOnly?>) : new Option<DateOnly?>(request.ExecutionDate),
                batchBookingPreferred: request.BatchBookingPreferred is null ? default(Option<bool?>) : new Option<bool?>(request.BatchBookingPreferred),
                batchBookingId: string.IsNullOrEmpty(request.BatchBookingId) ? default(Option<string>) : new Option<string>(request.BatchBookingId),
                instantPayment: request.InstantPayment is null ? default(Option<bool?>) : new Option<bool?>(request.InstantPayment),
                profileId: string.IsNullOrEmpty(request.ProfileId) ? default(Option<string>) : new Option<string>(request.ProfileId),
                redirectUrl: string.IsNullOrEmpty(request.RedirectUrl) ? default(Option<string>) : new Option<string>(request.RedirectUrl),
                callbacks: callbacks is null ? default(Option<io.zaldatec.web_form_20.Model.Callbacks>) : new Option<io.zaldatec.web_form_20.Model.Callbacks>(callbacks),
                sender: request.Sender is null || string.IsNullOrEmpty(request.Sender.Iban)
                    ? default(Option<io.zaldatec.web_form_20.Model.Sender>)
                    : new Option<io.zaldatec.web_form_20.Model.Sender>(new io.zaldatec.web_form_20.Model.Sender(request.Sender.Iban)),
                allowTestBank: request.AllowTestBank is null ? default(Option<bool?>) : new Option<bool?>(request.AllowTestBank));

            // Posts the batch to the standalone-payment endpoint of the web-form API.
            var response = await api.CreateForStandalonePaymentAsync(paymentDetails, token);
            response.ThrowOnError();
            // Reads the request id through the standalone response interface. After this, payload
            // handling matches the standing-order method.
            var xRequestId = ((ICreateForStandalonePaymentApiResponse)response)?.GetXRequestId();

            var created = ((ICreated<io.zaldatec.web_form_20.Model.WebForm>?)response)?.Created();
            if (created is null)
            {
                // Success is false when the reply holds no created web form. The request id read
                // above is still passed on.
                return new GetWebFormBankUrlResponse(xRequestId) { Success = false };
            }
            return created.ToGetWebFormBankUrlResponse(xRequestId);
        }

        /// <summary>
        /// Opens a web form for transfers where the sender is identified by an account id, not an
        /// IBAN. Order mapping matches the standalone method field for field, only with
        /// PaymentWithAccount types. This method maps no AllowTestBank.
        /// </summary>
        public async Task<IGetWebFormBankUrlResponse> CreatePaymentWithAccountWebFormAsync(
            PaymentWithAccountRequest request,
            CancellationToken token = default)
        {
            // The token is bound per call on the web-form client, as in the other form methods.
            var api = GetWebFormsApiWithUserToken(request.AuthToken);

            // These are the same order rules as the standalone list, including the throw on a null
            // Recipient or Amount, so adding a field means editing both copies.
            var orders = request.Orders?
                .Select(o => new io.zaldatec.web_form_20.Model.PaymentWithAccountOrder(
                    recipient: new io.zaldatec.web_form_20.Model.PaymentWithAccountRecipient(
                        iban: o.Recipient.Iban,
                        name: string.IsNullOrEmpty(o.Recipient.Name) ? default(Option<string>) : new Option<string>(o.Recipient.Name),
                        bic: string.IsNullOrEmpty(o.Recipient.Bic) ? default(Option<string>) : new Option<string>(o.Recipient.Bic),
                        bankName: string.IsNullOrEmpty(o.Recipient.BankName) ? default(Option<string>) : new Option<string>(o.Recipient.BankName),
                        address: (Option<io.zaldatec.web_form_20.Model.AddressData>)(o.Recipient.Address is null
                            ? null
                            : new io.zaldatec.web_form_20.Model.AddressData(
                                street: (string.IsNullOrEmpty(o.Recipient.Address.Street) ? default(Option<string>) : new Option<string>(o.Recipient.Address.Street)),
                                houseNumber: (string.IsNullOrEmpty(o.Recipient.Address.HouseNumber) ? default(Option<string>) : new Option<string>(o.Recipient.Address.HouseNumber)),
                                postCode: (string.IsNullOrEmpty(o.Recipient.Address.PostCode) ? default(Option<string>) : new Option<string>(o.Recipient.Address.PostCode)),
                                city: (string.IsNullOrEmpty(o.Recipient.Address.City) ? default(Option<string>) : new Option<string>(o.Recipient.Address.City)),
                                country: (o.Recipient.Address.Country is null
                                    ? default(Option<io.zaldatec.web_form_20.Model.CountryCode?>)
                                    : new Option<io.zaldatec.web_form_20.Model.CountryCode?>((io.zaldatec.web_form_20.Model.CountryCode)o.Recipient.Address.Country.Value))
                            ))),
                    amount: new io.zaldatec.web_form_20.Model.Amount(o.Amount.Value, CommonMappingExtensions.MapToZaldaTecCurrency(o.Amount.Currency)!.Value),
                    structuredRemittanceInformation: o.StructuredRemittanceInformation is null
                        ? default(Option<List<string>>)
                        : new Option<List<string>>(o.StructuredRemittanceInformation),
                    purpose: string.IsNullOrEmpty(o.Purpose) ? default(Option<string>) : new Option<string>(o.Purpose),
                    sepaPurposeCode: string.IsNullOrEmpty(o.SepaPurposeCode) ? default(Option<string>) : new Option<string>(o.SepaPurposeCode),
                    endToEndId: string.IsNullOrEmpty(o.EndToEndId) ? default(Option<string>) : new Option<string>(o.EndToEndId)))
                .ToList();

            // Same callbacks rule: a request Callbacks with an empty Finalised is still wrapped
            // and sent.
            io.zaldatec.web_form_20.Model.Callbacks? callbacks = null;
            if (request.Callbacks is not null)
            {
                callbacks = new io.zaldatec.web_form_20.Model.Callbacks(
                    finalised: string.IsNullOrEmpty(request.Callbacks.Finalised) ? default(Option<string>) : new Option<string>(request.Callbacks.Finalised));
            }

            // Sender is required: request.Sender is dereferenced with no null check, so a request
            // without one throws before the form is sent. In the standalone method, by contrast, a
            // missing sender just leaves the field unset.
            var initiationDetails = new io.zaldatec.web_form_20.Model.PaymentWithAccountDetails(
                orders: orders,
                sender: new io.zaldatec.web_form_20.Model.PaymentWithAccountSender(request.Sender.AccountId),
                executionDate: request.ExecutionDate is null ? default(Option<DateOnly?>) : new Option<DateOnly?>(request.ExecutionDate),
                batchBookingPreferred: request.BatchBookingPreferred is null ? default(Option<bool?>) : new Option<bool?>(request.BatchBookingPreferred),
                batchBookingId: string.IsNullOrEmpty(request.BatchBookingId) ? default(Option<string>) : new Option<string>(request.BatchBookingId),
                profileId: string.IsNullOrEmpty(request.ProfileId) ? default(Option<string>) : new Option<string>(request.ProfileId),
                redirectUrl: string.IsNullOrEmpty(request.RedirectUrl) ? default(Option<string>) : new Option<string>(request.RedirectUrl),
                callbacks: callbacks is null ? default(Option<io.zaldatec.web_form_20.Model.Callbacks>) : new Option<io.zaldatec.web_form_20.Model.Callbacks>(callbacks),
                instantPayment: request.InstantPayment is null ? default(Option<bool?>) : new Option<bool?>(request.InstantPayment));

            // Posts to the endpoint that takes an account id as sender.
            var response = await api.CreateForPaymentWithAccountIdAsync(initiationDetails, token);
            response.ThrowOnError();
            // The request id is taken before the payload test, so even the failure result below
            // carries it.
            var xRequestId = ((ICreateForPaymentWithAccountIdApiResponse)response)?.GetXRequestId();

            var created = ((ICreated<io.zaldatec.web_form_20.Model.WebForm>?)response)?.Created();
            if (created is null)
            {
                // Success is false when no created web form is present. The caller then has only
                // the request id.
                return new GetWebFormBankUrlResponse(xRequestId) { Success = false };
            }
            return created.ToGetWebFormBankUrlResponse(xRequestId);
        }

        /// <summary>
        /// Opens a web form for direct debits. Each order names a payer to be debited under a
        /// mandate, and the receiving account is given by id. ExecutionDate, DirectDebitType and
        /// SequenceType are required and passed without an Option wrapper.
        /// </summary>
        public async Task<IGetWebFormBankUrlResponse> CreatePaymentDirectDebitWebFormAsync(
            Contracts.Requests.DirectDebitWithAccountDetailsRequest request,
            CancellationToken token = default)
        {
            // The token is bound per call on the web-form client, as in the other form methods.
            var api = GetWebFormsApiWithUserToken(request.AuthToken);

            // Payer Name and Iban, MandateId, MandateDate and CreditorId are passed as given, with
            // no empty-string check, because the model takes them as plain values. Bic and Address
            // follow the empty-means-unset rule. Country is set only when it has a value, and is
            // cast by number.
            var orders = request.Orders?
                .Select(o => new io.zaldatec.web_form_20.Model.DirectDebitOrder(
                    payer: new io.zaldatec.web_form_20.Model.PaymentPayer(
                        name: o.Payer.Name,
                        iban: o.Payer.Iban,
                        bic: string.IsNullOrEmpty(o.Payer.Bic) ? default(Option<string>) : new Option<string>(o.Payer.Bic),
                        address: string.IsNullOrEmpty(o.Payer.Address) ? default(Option<string>) : new Option<string>(o.Payer.Address),
                        country: o.Payer.Country.HasValue
                            ? new Option<io.zaldatec.web_form_20.Model.CountryCode?>((io.zaldatec.web_form_20.Model.CountryCode)o.Payer.Country.Value)
                            : default(Option<io.zaldatec.web_form_20.Model.CountryCode?>)),
                    amount: new io.zaldatec.web_form_20.Model.Amount(o.Amount.Value, CommonMappingExtensions.MapToZaldaTecCurrency(o.Amount.Currency)!.Value),
                    mandateId: o.MandateId,
                    mandateDate: o.MandateDate,
                    creditorId: o.CreditorId,
                    purpose: string.IsNullOrEmpty(o.Purpose) ? default(Option<string>) : new Option<string>(o.Purpose),
                    sepaPurposeCode: string.IsNullOrEmpty(o.SepaPurposeCode) ? default(Option<string>) : new Option<string>(o.SepaPurposeCode),
                    endToEndId: string.IsNullOrEmpty(o.EndToEndId) ? default(Option<string>) : new Option<string>(o.EndToEndId)))
                .ToList();

            // Same callbacks rule as the other form methods: a present Callbacks object is always
            // sent, even with Finalised unset.
            io.zaldatec.web_form_20.Model.Callbacks? callbacks = null;
            if (request.Callbacks is not null)
            {
                callbacks = new io.zaldatec.web_form_20.Model.Callbacks(
                    finalised: string.IsNullOrEmpty(request.Callbacks.Finalised) ? default(Option<string>) : new Option<string>(request.Callbacks.Finalised));
            }

            // Both enum casts map by numeric value, so the contract's DirectDebitType and
            // SequenceType must keep the client enums' numbers; a value with no match passes
            // through as an undefined member. request.Receiver is dereferenced without a null
            // check. No instant-payment or test-bank option is mapped for this form.
            var initiationDetails = new io.zaldatec.web_form_20.Model.DirectDebitWithAccountDetails(
                orders: orders,
                executionDate: request.ExecutionDate,
                receiver: new io.zaldatec.web_form_20.Model.DirectDebitWithAccountReceiver(request.Receiver.AccountId),
                directDebitType: (io.zaldatec.web_form_20.Model.DirectDebitWithAccountDetails.DirectDebitTypeEnum)request.DirectDebitType,
                sequenceType: (io.zaldatec.web_form_20.Model.DirectDebitWithAccountDetails.SequenceTypeEnum)request.SequenceType,
                batchBookingPreferred: request.BatchBookingPreferred is null ? default(Option<bool?>) : new Option<bool?>(request.BatchBookingPreferred),
                batchBookingId: string.IsNullOrEmpty(request.BatchBookingId) ? default(Option<string>) : new Option<string>(request.BatchBookingId),
                profileId: string.IsNullOrEmpty(request.ProfileId) ? default(Option<string>) : new Option<string>(request.ProfileId),
                redirectUrl: string.IsNullOrEmpty(request.RedirectUrl) ? default(Option<string>) : new Option<string>(request.RedirectUrl),
                callbacks: callbacks is null ? default(Option<io.zaldatec.web_form_20.Model.Callbacks>) : new Option<io.zaldatec.web_form_20.Model.Callbacks>(callbacks));

            // Posts to the direct-debit endpoint that takes an account id as receiver.
            var response = await api.CreateForDirectDebitWithAccountIdAsync(initiationDetails, token);
            response.ThrowOnError();
            // The request id is read before the payload check, so the failure branch can return
            // it.
            var xRequestId = ((ICreateForDirectDebitWithAccountIdApiResponse)response)?.GetXRequestId();

            var created = ((ICreated<io.zaldatec.web_form_20.Model.WebForm>?)response)?.Created();
            if (created is null)
            {
                // Success is false when the reply holds no created web form.
                return new GetWebFormBankUrlResponse(xRequestId) { Success = false };
            }
            return created.ToGetWebFormBankUrlResponse(xRequestId);
        }

        /// <summary>
        /// Lists a user's payments through the access API, where every filter is optional. Each
        /// filter left null stays unset, and the page of results is mapped to the contract
        /// response.
        /// </summary>
        public async Task<IGetPaymentsResponse> GetPayments(Contracts.Requests.GetPaymentsRequest request, CancellationToken token = default)
        {
            // Uses the access-API client rather than the web-form one, with the token bound per
            // call.
            var api = GetApiWithUserCredentials(request.AuthToken);
            // Status values are turned into text with ToString(), so for an enum the member name
            // is sent, not its number. MinAmount, MaxAmount, Page and PerPage are unwrapped with
            // .Value only after the null test. Example: Page = null leaves page unset, while Page
            // = 2 sends 2.
            var response = await api.GetPaymentsAsync(
                ids: request.Ids is null ? default(Option<List<long>>) : new Option<List<long>>(request.Ids),
                accountIds: request.AccountIds is null ? default(Option<List<long>>) : new Option<List<long>>(request.AccountIds),
                minAmount: request.MinAmount is not null ? new Option<decimal>(request.MinAmount.Value) : default(Option<decimal>),
                maxAmount: request.MaxAmount is not null ? new Option<decimal>(request.MaxAmount.Value) : default(Option<decimal>),
                status: request.Status is null ? default(Option<List<string>>) : new Option<List<string>>(request.Status.Select(s => s.ToString()).ToList()),
                page: request.Page is not null ? new Option<int>(request.Page.Value) : default(Option<int>),
                perPage: request.PerPage is not null ? new Option<int>(request.PerPage.Value) : default(Option<int>),
                order: request.Order is null ? default(Option<List<string>>) : new Option<List<string>>(request.Order),
                cancellationToken: token);

            // Unlike the web-form methods, the response is null-checked before ThrowOnError and
            // cast to a nullable interface. A null response therefore skips both steps, leaves the
            // request id null, and ends in the failure branch below.
            response?.ThrowOnError();
            var xRequestId = ((IGetPaymentsApiResponse?)response)?.GetXRequestId();

            // The payment page is read through the ok interface, and the null test below decides
            // the result.
            var ok = ((IOk<io.zaldatec.access.Model.PageablePaymentResources>?)response)?.Ok();
            if (ok is null)
            {
                // With no page, only Success = false and the request id, which may itself be null,
                // are set here.
                return new GetPaymentsResponse(xRequestId) { Success = false };
            }
            // An imported mapping extension turns the page into the contract response, carrying
            // the same request id.
            return ok.ToGetPaymentsResponse(xRequestId);
        }
    }
}
