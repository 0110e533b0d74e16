// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves GET /api/v2/standingOrders and /api/v2/bankSideStandingOrders.
using io.zaldatec.access.Model;
using io.zaldatec.common.Model;
using io.zaldatec.web_form_20.Model;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ZaldaTecStandIn;

/// <summary>
/// A standing order set up through a web form; once the bank took it, it is also one the bank holds.
/// </summary>
public sealed class StandingOrderRecord
{
    public required long Id { get; init; }
    public required AccountRecord Account { get; init; }
    public required decimal Amount { get; init; }
    public required Currency Currency { get; init; }
    public required DateOnly StartDate { get; init; }
    public DateOnly? EndDate { get; init; }
    public required int DayOfExecution { get; init; }
    public required StandingOrderFrequency Frequency { get; init; }
    public required string RecipientName { get; init; }
    public required string RecipientIban { get; init; }
    public string? Purpose { get; init; }
    public OrderInitiationStatus Status { get; set; } = OrderInitiationStatus.SUCCESSFUL;
    public DateTime RequestDate { get; } = DateTime.UtcNow;
    public DateTime RequestCompletionDate { get; } = DateTime.UtcNow;

    public StandingOrder ToModel(State state) => new(Id, state.Connections[Account.ConnectionId].Bank.Id, Amount, Currency, StartDate, Frequency, Status,
        new(Account.Id), new(Account.Iban), EndDate == null ? default : new(EndDate), new(DayOfExecution), new(RequestDate), new(RequestCompletionDate));

    public BankSideStandingOrder ToBankSideModel() => new(Id, Account.Id, RequestCompletionDate, Amount, Currency, StartDate, DayOfExecution,
        Enum.Parse<BgStandingOrderFrequency>(Frequency.ToString()), new(RecipientName), new(RecipientIban), Purpose == null ? default : new(Purpose),
        endDate: EndDate == null ? default : new(EndDate));
}

public sealed partial class State
{
    public readonly Dictionary<long, StandingOrderRecord> StandingOrders = [];

    /// <summary>
    /// Sets up the form's standing order on the account.
    /// </summary>
    public long AddStandingOrder(AccountRecord account, StandingOrderDetails details)
    {
        var order = new StandingOrderRecord
        {
            Id = NextId(), Account = account, Amount = details.Amount.Value, Currency = details.Amount.Currency, StartDate = details.StartDate,
            EndDate = details.EndDate, DayOfExecution = details.DayOfExecution ?? details.StartDate.Day,
            Frequency = Enum.Parse<StandingOrderFrequency>(details.Frequency.ToString()),
            RecipientName = details.Recipient.Name, RecipientIban = details.Recipient.Iban, Purpose = details.Purpose,
        };
        StandingOrders[order.Id] = order;
        return order.Id;
    }
}

public static partial class StandIn
{
    /// <summary>
    /// The standing orders made through web forms, and those the bank holds on the user's accounts.
    /// </summary>
    static void MapStandingOrders(WebApplication app, State state)
    {
        static Func<StandingOrderRecord, object?>? OrderKey(string field) => field switch
        {
            "id" => o => o.Id,
            "amount" => o => o.Amount,
            "startDate" => o => o.StartDate,
            "status" => o => o.Status,
            _ => null,
        };

        app.MapGet("/api/v2/standingOrders", (HttpContext context) => state.With(context, "user", grant =>
        {
            var ids = Ids(context, "ids");
            var accountIds = Ids(context, "accountIds");
            var minAmount = Decimal(context, "minAmount");
            var maxAmount = Decimal(context, "maxAmount");
            var status = Csv(context, "status");
            var orders = state.StandingOrders.Values.Where(o => o.Account.UserId == grant.UserId
                && (ids == null || ids.Contains(o.Id))
                && (accountIds == null || accountIds.Contains(o.Account.Id))
                && (minAmount == null || o.Amount >= minAmount)
                && (maxAmount == null || o.Amount <= maxAmount)
                && (status == null || status.Contains(OrderInitiationStatusValueConverter.ToJsonValue(o.Status))));
            var (items, paging) = Page(context, orders.OrderBy(o => o.Id), OrderKey);
            return state.Ok(new PageableStandingOrderResources(items.Select(o => o.ToModel(state)).ToList(), paging));
        }));

        app.MapGet("/api/v2/bankSideStandingOrders", (HttpContext context) => state.With(context, "user", grant =>
        {
            var accountIds = Ids(context, "accountIds");
            var orders = state.StandingOrders.Values.Where(o => o.Account.UserId == grant.UserId && o.Status == OrderInitiationStatus.SUCCESSFUL
                && state.Accounts.ContainsKey(o.Account.Id) && (accountIds == null || accountIds.Contains(o.Account.Id)));
            var (items, paging) = Page(context, orders.OrderBy(o => o.Id), OrderKey);
            return state.Ok(new PageableBankSideStandingOrderResources(items.Select(o => o.ToBankSideModel()).ToList(), paging));
        }));
    }
}
