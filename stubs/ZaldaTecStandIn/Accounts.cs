// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves GET/PATCH/DELETE /api/v2/accounts, /api/v2/accounts/{id} and GET /api/v2/accounts/dailyBalances.
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ZaldaTecStandIn;

public sealed partial class State
{
    /// <summary>
    /// The account as the API answers it.
    /// </summary>
    public Account AccountModel(AccountRecord account)
    {
        var connection = Connections[account.ConnectionId];
        var interfaces = connection.Bank.Interfaces.Select(i => new AccountInterface(i,
            connection.LastUpdateFailed ? AccountStatus.DOWNLOADFAILED : AccountStatus.UPDATED,
            [AccountCapability.DATADOWNLOAD, AccountCapability.SEPAMONEYTRANSFER, AccountCapability.SEPABASICDIRECTDEBIT],
            new AccountInterfacePaymentCapabilities(false, false, false, false, true, true, true),
            new Option<DateTime?>(account.LastSuccessfulUpdate), new Option<DateTime?>(connection.LastUpdate))).ToList();
        return new Account(account.Id, account.ImportDate, account.ConnectionId, account.AccountNumber, account.Type, account.IsNew, interfaces, false,
            new(account.Name), new(account.Iban), default, new(account.HolderName), default, new(account.Currency),
            new Option<decimal?>(account.Balance), new Option<decimal?>(0m), new Option<decimal?>(0m), new Option<decimal?>(account.Balance));
    }

    /// <summary>
    /// The user's account of that id, or null.
    /// </summary>
    public AccountRecord? UserAccount(Grant grant, long id) =>
        Accounts.TryGetValue(id, out var account) && account.UserId == grant.UserId ? account : null;

    /// <summary>
    /// Deletes the account with its transactions, and takes it from its bank connection.
    /// </summary>
    public void RemoveAccount(AccountRecord account)
    {
        Accounts.Remove(account.Id);
        foreach (var transaction in Transactions.Values.Where(t => t.AccountId == account.Id).ToList())
            Transactions.Remove(transaction.Id);
        if (Connections.TryGetValue(account.ConnectionId, out var connection))
            connection.AccountIds.Remove(account.Id);
    }

    /// <summary>
    /// The accounts' daily balances from their first transaction (or the start asked) to today (or the end asked):
    /// each day's closing balance follows back from today's, less what was booked after it.
    /// </summary>
    public List<DailyBalance> DailyBalances(Grant grant, List<AccountRecord> accounts, DateOnly? start, DateOnly? end)
    {
        var transactions = UserTransactions(grant).Where(t => accounts.Any(a => a.Id == t.AccountId)).ToList();
        var last = end ?? DateOnly.FromDateTime(DateTime.UtcNow);
        var first = start ?? (transactions.Count > 0 ? transactions.Min(t => t.ZaldatecBookingDate) : last);
        if (first > last)
            throw new ArgumentException("startDate must not be after endDate.");
        return Enumerable.Range(0, last.DayNumber - first.DayNumber + 1).Select(first.AddDays).Select(day =>
        {
            var booked = transactions.Where(t => t.ZaldatecBookingDate == day).ToList();
            var own = booked.Where(t => !t.IsAdjustingEntry).Select(t => t.Data.Amount).ToList();
            return new DailyBalance(day, accounts.Sum(a => a.Balance) - transactions.Where(t => t.ZaldatecBookingDate > day).Sum(t => t.Data.Amount),
                own.Where(a => a > 0).Sum(), own.Where(a => a < 0).Sum(), booked.Where(t => t.IsAdjustingEntry).Sum(t => t.Data.Amount), booked.Select(t => t.Id).ToList());
        }).ToList();
    }
}

public static partial class StandIn
{
    /// <summary>
    /// The accounts endpoints under /api/v2/accounts.
    /// </summary>
    static void MapAccounts(WebApplication app, State state)
    {
        app.MapGet("/api/v2/accounts", (HttpContext context) => state.With(context, "user", grant =>
        {
            var ids = Ids(context, "ids");
            var search = Query(context, "search");
            var types = Csv(context, "accountTypes");
            var connectionIds = Ids(context, "bankConnectionIds");
            var minUpdate = Date(context, "minLastSuccessfulUpdate");
            var maxUpdate = Date(context, "maxLastSuccessfulUpdate");
            var minBalance = Decimal(context, "minBalance");
            var maxBalance = Decimal(context, "maxBalance");
            var accounts = state.Accounts.Values.Where(a => a.UserId == grant.UserId
                && (ids == null || ids.Contains(a.Id))
                && (search == null || new[] { a.Name, a.Iban, a.AccountNumber, a.HolderName }.Any(v => v.Contains(search, StringComparison.OrdinalIgnoreCase)))
                && (types == null || types.Any(t => t.Replace("_", "").Equals(a.Type.ToString(), StringComparison.OrdinalIgnoreCase)))
                && (connectionIds == null || connectionIds.Contains(a.ConnectionId))
                && (minUpdate == null || a.LastSuccessfulUpdate >= minUpdate.Value.ToDateTime(TimeOnly.MinValue))
                && (maxUpdate == null || a.LastSuccessfulUpdate < maxUpdate.Value.AddDays(1).ToDateTime(TimeOnly.MinValue))
                && (minBalance == null || a.Balance >= minBalance)
                && (maxBalance == null || a.Balance <= maxBalance));
            return state.Ok(new AccountList(accounts.OrderBy(a => a.Id).Select(state.AccountModel).ToList()));
        }));

        app.MapGet("/api/v2/accounts/{id:long}", (HttpContext context, long id) => state.With(context, "user", grant =>
            state.UserAccount(grant, id) is { } account
                ? state.Ok(state.AccountModel(account))
                : AccountNotFound(context, state, id)));

        app.MapPatch("/api/v2/accounts/{id:long}", async (HttpContext context, long id) =>
        {
            var body = await Body<AccountParams>(context, state);
            return state.With(context, "user", grant =>
            {
                if (state.UserAccount(grant, id) is not { } account)
                    return AccountNotFound(context, state, id);
                account.Name = body.AccountName ?? account.Name;
                account.Type = body.AccountType ?? account.Type;
                account.IsNew = body.IsNew ?? account.IsNew;
                return state.Ok(state.AccountModel(account));
            });
        });

        app.MapDelete("/api/v2/accounts/{id:long}", (HttpContext context, long id) => state.With(context, "user", grant =>
        {
            if (state.UserAccount(grant, id) is not { } account)
                return AccountNotFound(context, state, id);
            state.RemoveAccount(account);
            return Results.Ok();
        }));

        app.MapDelete("/api/v2/accounts", (HttpContext context) => state.With(context, "user", grant =>
        {
            var accounts = state.Accounts.Values.Where(a => a.UserId == grant.UserId).OrderBy(a => a.Id).ToList();
            accounts.ForEach(state.RemoveAccount);
            return state.Ok(new IdentifierList(accounts.Select(a => a.Id).ToList()));
        }));

        app.MapGet("/api/v2/accounts/dailyBalances", (HttpContext context) => state.With(context, "user", grant =>
        {
            var ids = Ids(context, "accountIds");
            if (ids?.Where(id => state.UserAccount(grant, id) == null).ToList() is [var unknown, ..])
                return AccountNotFound(context, state, unknown);
            var accounts = state.Accounts.Values.Where(a => a.UserId == grant.UserId && (ids == null || ids.Contains(a.Id))).ToList();
            var (items, paging) = Page(context, state.DailyBalances(grant, accounts, Date(context, "startDate"), Date(context, "endDate")),
                key => key == "date" ? b => b.Date : null);
            // The latest moment at which every account's balance is known.
            var latest = accounts.Select(a => a.LastSuccessfulUpdate).Min();
            return state.Ok(new DailyBalanceList(items, paging, latest == null ? default : new Option<DateTime?>(latest)));
        }));
    }

    static IResult AccountNotFound(HttpContext context, State state, long id) =>
        state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"Account {id} not found.");
}
