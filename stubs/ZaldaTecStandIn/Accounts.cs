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
                : state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"Account {id} not found.")));
    }
}
