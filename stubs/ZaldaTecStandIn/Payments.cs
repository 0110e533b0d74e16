// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves POST /api/webForms/standingOrder, standalonePayment, paymentWithAccountId, directDebitWithAccountId and GET /api/v2/payments.
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Model;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using WebFormError = io.zaldatec.web_form_20.Model.Error;

namespace ZaldaTecStandIn;

/// <summary>
/// A payment the bank carried out from a web form: money transfers or direct debits on one account.
/// </summary>
public sealed class PaymentRecord
{
    public required long Id { get; init; }
    public required AccountRecord Account { get; init; }
    public required PaymentType Type { get; init; }
    public required decimal Amount { get; init; }
    public required int OrderCount { get; init; }
    public bool InstantPayment { get; init; }
    public DateOnly? InstructedExecutionDate { get; init; }
    public DateTime RequestDate { get; } = DateTime.UtcNow;
    public DateTime? ExecutionDate { get; set; }
    public V2OrderInitiationStatus Status { get; set; }

    public Payment ToModel(State state) => new(Id, state.Connections[Account.ConnectionId].Bank.Id, Type, Amount, OrderCount,
        Enum.Parse<OrderInitiationStatus>(Status.ToString()), InstantPayment, Status, new(Account.Id), new(Account.Iban), default,
        new(RequestDate), ExecutionDate == null ? default : new(ExecutionDate), InstructedExecutionDate == null ? default : new(InstructedExecutionDate));
}

public sealed partial class State
{
    public readonly Dictionary<long, PaymentRecord> Payments = [];

    /// <summary>
    /// A payment form of the user's on the account it names by IBAN or id, which must be the user's
    /// (422 otherwise). Opening it carries out the order on that account, or on the user's first
    /// account where the form names none, as the user would pick one on the bank's page.
    /// </summary>
    public IResult PaymentForm(HttpContext context, Grant grant, string? iban, long? accountId, WebFormType type, Action<WebFormRecord, AccountRecord> carryOut)
    {
        var named = Accounts.Values.FirstOrDefault(a => a.UserId == grant.UserId && (a.Id == accountId || iban != null && a.Iban == iban.Replace(" ", "").ToUpperInvariant()));
        if (named == null && (iban != null || accountId != null))
            return Ok(new WebFormError(WebFormError.CodeEnum.NOTFOUND, $"The user has no account {(object?)accountId ?? iban}.", DateTime.UtcNow,
                context.Request.Method + " " + context.Request.Path), StatusCodes.Status422UnprocessableEntity);
        return NewWebForm(context, grant.UserId!, type, form =>
        {
            if ((named ?? Accounts.Values.Where(a => a.UserId == form.UserId).MinBy(a => a.Id)) is { } account)
                carryOut(form, account);
            else
                (form.Status, form.ErrorMessage) = (WebFormStatus.COMPLETEDWITHERROR, "The user has no account.");
        });
    }

    /// <summary>
    /// Books a payment of the orders' amounts: executed now, or pending until a later execution date.
    /// </summary>
    public long AddPayment(AccountRecord account, PaymentType type, List<decimal> amounts, DateOnly? executionDate, bool instant)
    {
        var due = executionDate > DateOnly.FromDateTime(DateTime.UtcNow);
        var payment = new PaymentRecord
        {
            Id = NextId(), Account = account, Type = type, Amount = amounts.Sum(), OrderCount = amounts.Count, InstantPayment = instant,
            InstructedExecutionDate = executionDate, Status = due ? V2OrderInitiationStatus.PENDING : V2OrderInitiationStatus.SUCCESSFUL,
            ExecutionDate = due ? null : DateTime.UtcNow,
        };
        Payments[payment.Id] = payment;
        return payment.Id;
    }
}

public static partial class StandIn
{
    /// <summary>
    /// The four payment web forms, and the payments they made under /api/v2/payments.
    /// </summary>
    static void MapPayments(WebApplication app, State state)
    {
        app.MapPost("/api/webForms/standingOrder", async (HttpContext context) =>
        {
            var body = await Body<StandingOrderDetails>(context, state);
            return state.With(context, "user", grant => state.PaymentForm(context, grant, body.Sender?.Iban, null,
                WebFormType.STANDINGORDER, (form, account) => form.StandingOrderId = state.AddStandingOrder(account, body)));
        });

        app.MapPost("/api/webForms/standalonePayment", async (HttpContext context) =>
        {
            var body = await Body<StandalonePaymentDetails>(context, state);
            return state.With(context, "user", grant => state.PaymentForm(context, grant, body.Sender?.Iban, null, WebFormType.STANDALONEPAYMENT, (form, account) =>
                form.PaymentId = state.AddPayment(account, PaymentType.MONEYTRANSFER, body.Orders.Select(o => o.Amount.Value).ToList(), body.ExecutionDate, body.InstantPayment == true)));
        });

        app.MapPost("/api/webForms/paymentWithAccountId", async (HttpContext context) =>
        {
            var body = await Body<PaymentWithAccountDetails>(context, state);
            return state.With(context, "user", grant => state.PaymentForm(context, grant, null, body.Sender.AccountId, WebFormType.PAYMENTWITHACCOUNTID, (form, account) =>
                form.PaymentId = state.AddPayment(account, PaymentType.MONEYTRANSFER, body.Orders.Select(o => o.Amount.Value).ToList(), body.ExecutionDate, body.InstantPayment == true)));
        });

        app.MapPost("/api/webForms/directDebitWithAccountId", async (HttpContext context) =>
        {
            var body = await Body<DirectDebitWithAccountDetails>(context, state);
            return state.With(context, "user", grant => state.PaymentForm(context, grant, null, body.Receiver.AccountId, WebFormType.DIRECTDEBITWITHACCOUNTID, (form, account) =>
                form.PaymentId = state.AddPayment(account, PaymentType.DIRECTDEBIT, body.Orders.Select(o => o.Amount.Value).ToList(), body.ExecutionDate, false)));
        });

        app.MapGet("/api/v2/payments", (HttpContext context) => state.With(context, "user", grant =>
        {
            var ids = Ids(context, "ids");
            var accountIds = Ids(context, "accountIds");
            var minAmount = Decimal(context, "minAmount");
            var maxAmount = Decimal(context, "maxAmount");
            var status = Csv(context, "status");
            var payments = state.Payments.Values.Where(p => p.Account.UserId == grant.UserId
                && (ids == null || ids.Contains(p.Id))
                && (accountIds == null || accountIds.Contains(p.Account.Id))
                && (minAmount == null || p.Amount >= minAmount)
                && (maxAmount == null || p.Amount <= maxAmount)
                && (status == null || status.Contains(V2OrderInitiationStatusValueConverter.ToJsonValue(p.Status))));
            var (items, paging) = Page(context, payments.OrderBy(p => p.Id), field => field switch
            {
                "id" => p => p.Id,
                "type" => p => p.Type,
                "amount" => p => p.Amount,
                "status" => p => p.Status,
                "utcReceivedAt" => p => p.RequestDate,
                "utcExecutedAt" => p => p.ExecutionDate,
                _ => (Func<PaymentRecord, object?>?)null,
            });
            return state.Ok(new PageablePaymentResources(items.Select(p => p.ToModel(state)).ToList(), paging));
        }));
    }
}
