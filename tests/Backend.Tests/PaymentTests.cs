using obletec.zaldaTec.Contracts;
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Contracts.Responses.Exceptions;
using obletec.zaldaTec.Contracts.Responses.Objects;
using obletec.zaldaTec.Services;

namespace Backend.Tests;

[Collection("stand-in")]
public class PaymentTests(StandInFixture standIn)
{
    /// <summary>
    /// An IBAN that belongs to no imported account here, used as the counterparty of every order.
    /// </summary>
    const string OtherIban = "DE89370400440532013000";

    /// <summary>
    /// Computed once when the class is loaded, from the UTC date.
    /// </summary>
    static readonly DateOnly Today = DateOnly.FromDateTime(DateTime.UtcNow);

    static Amount Eur(decimal value) => new() { Value = value, Currency = Currency.EUR };

    async Task<(string Token, AccountDto Account)> UserWithAccountAsync()
    {
        var (_, _, token) = await standIn.NewUserAsync();
        // One checking account, so Assert.Single below finds it.
        var connectionId = await standIn.ImportAsync(token, new ImportBankDetails { Search = "Volksbank" }, WebFormAccountType.CHECKING);
        var accounts = await standIn.Get<AccountService>().GetAccountsAsync(new GetAccountsRequest { AuthToken = token, BankConnectionIds = [connectionId] });
        return (token, Assert.Single(accounts.Data!.Accounts));
    }

    /// <summary>
    /// Opens the form's URL as the user's browser would, then reads the completed form's payload.
    /// </summary>
    async Task<Payload> OpenAsync(string token, IGetWebFormBankUrlResponse form)
    {
        using var browser = new HttpClient();
        (await browser.GetAsync(form.Data!.Url)).EnsureSuccessStatusCode();
        // The form is read back after the page load, since only that load fills its payload ids.
        var status = await standIn.Get<AccountService>().GetWebFormStatusAsync(new GetWebFormStatusRequest { AuthToken = token, WebFormId = form.Data.Id! });
        Assert.Equal(WebFormStatus.COMPLETED, status.Data!.Status);
        return status.Data.Payload;
    }

    [Fact]
    public async Task ATransferAndADirectDebitThroughTheirFormsBecomePayments()
    {
        var (token, account) = await UserWithAccountAsync();
        var payments = standIn.Get<PaymentService>();
        // The second order gives an address instead of a name for the recipient.
        var transfer = await payments.CreatePaymentAsStandaloneWebFormAsync(new StandalonePaymentRequest
        {
            AuthToken = token, Sender = new Sender { Iban = account.Iban }, ExecutionDate = Today,
            Orders = [new() { Recipient = new() { Iban = OtherIban, Name = "Shop" }, Amount = Eur(10.5m) }, new() { Recipient = new() { Iban = OtherIban, Address = new() { City = "Berlin" } }, Amount = Eur(4.5m) }],
        });
        var debit = await payments.CreatePaymentDirectDebitWebFormAsync(new DirectDebitWithAccountDetailsRequest
        {
            AuthToken = token, Receiver = new() { AccountId = account.Id }, ExecutionDate = Today,
            DirectDebitType = DirectDebitTypeEnum.BASIC, SequenceType = SequenceTypeEnum.OOFF,
            Orders = [new() { Payer = new() { Name = "Payer", Iban = OtherIban }, Amount = Eur(7m), MandateId = "M-1", MandateDate = new(2024, 1, 2), CreditorId = "DE98ZZZ09999999999" }],
        });
        // Both forms are opened in turn, and until then neither payment exists.
        long?[] ids = [(await OpenAsync(token, transfer)).PaymentId, (await OpenAsync(token, debit)).PaymentId];

        var list = await payments.GetPayments(new GetPaymentsRequest
        {
            AuthToken = token, AccountIds = [account.Id], Status = [V2OrderInitiationStatus.SUCCESSFUL], Order = ["amount", "desc"],
        });
        // The transfer sums its two orders, 10.5 + 4.5 = 15 with a count of 2, and the direct
        // debit is 7 with a count of 1. Ordering by amount descending puts the transfer first.
        Assert.Equal([(ids[0], PaymentType.MONEYTRANSFER, 15m, 2), (ids[1], PaymentType.DIRECTDEBIT, 7m, 1)],
            list.Data!.Payments.Select(p => ((long?)p.Id, p.Type, p.Amount, p.OrderCount)));
    }

    [Fact]
    public async Task AStandingOrderFormOpenedShowsInBothStandingOrderLists()
    {
        var (token, account) = await UserWithAccountAsync();
        var form = await standIn.Get<PaymentService>().CreatePaymentAsStandingOrderWebFormAsync(new StandingOrderRequest
        {
            AuthToken = token, Sender = new Sender { Iban = account.Iban }, Recipient = new() { Iban = OtherIban, Name = "Landlord" },
            Amount = Eur(800m), StartDate = new(2030, 1, 1), Frequency = FrequencyEnum.QUARTERLY, Purpose = "Rent",
        });
        // The payload of a standing order form carries StandingOrderId, not PaymentId.
        var id = (await OpenAsync(token, form)).StandingOrderId!.Value;

        var orders = standIn.Get<StandingOrderService>();
        var made = await orders.GetStandingOrdersAsync(new GetStandingOrdersRequest { AuthToken = token, Ids = [id] });
        Assert.Equal(FrequencyEnum.QUARTERLY, Assert.Single(made.Data!.StandingOrders).Frequency);
        // The bank-side list is queried by account rather than by id, and it reports its own
        // frequency enum, BgStandingOrderFrequency.
        var held = await orders.GetBankSideStandingOrdersAsync(new GetBankSideStandingOrdersRequest { AuthToken = token, AccountIds = [account.Id] });
        var order = Assert.Single(held.Data!.StandingOrders);
        Assert.Equal((800m, BgStandingOrderFrequency.QUARTERLY), (order.Amount, order.Frequency));
    }

    [Fact]
    public async Task AFormFromAnotherUsersAccountIsRefused()
    {
        var (token, _) = await UserWithAccountAsync();
        var (_, others) = await UserWithAccountAsync();
        // The sender is the other user's account while the token is this user's, and the creation
        // call itself is expected to fail with ApiUnprocessableContentException.
        await Assert.ThrowsAsync<ApiUnprocessableContentException>(() => standIn.Get<PaymentService>().CreatePaymentWithAccountWebFormAsync(new PaymentWithAccountRequest
        {
            AuthToken = token, Sender = new() { AccountId = others.Id },
            Orders = [new() { Recipient = new() { Iban = OtherIban, Name = "Shop" }, Amount = Eur(1m) }],
        }));
    }
}
