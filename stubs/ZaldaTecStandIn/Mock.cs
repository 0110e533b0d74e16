// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves POST /api/v2/tests/mockBatchUpdate.
using io.zaldatec.access.Model;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ZaldaTecStandIn;

public static partial class StandIn
{
    /// <summary>
    /// POST /api/v2/tests/mockBatchUpdate: plays a bank data update of the user's bank connections.
    /// </summary>
    static void MapMock(WebApplication app, State state)
    {
        app.MapPost("/api/v2/tests/mockBatchUpdate", async (HttpContext context) =>
        {
            var body = await Body<MockBatchUpdateParams>(context, state);
            return state.With(context, "user", grant =>
            {
                // Every connection and account is checked before anything changes.
                foreach (var update in body.MockBankConnectionUpdates)
                {
                    if (!state.Connections.TryGetValue(update.BankConnectionId, out var connection) || connection.UserId != grant.UserId)
                        return state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"Bank connection {update.BankConnectionId} not found.");
                    if (update.MockAccountsData?.FirstOrDefault(a => !connection.AccountIds.Contains(a.AccountId)) is { } stray)
                        return state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"Account {stray.AccountId} is not of bank connection {connection.Id}.");
                }
                foreach (var update in body.MockBankConnectionUpdates)
                {
                    var connection = state.Connections[update.BankConnectionId];
                    connection.LastUpdate = DateTime.UtcNow;
                    connection.LastUpdateFailed = update.SimulateBankLoginError == true;
                    if (connection.LastUpdateFailed)
                        continue;
                    foreach (var data in update.MockAccountsData ?? [])
                    {
                        var account = state.Accounts[data.AccountId];
                        var added = (data.NewTransactions ?? []).Sum(t => state.AddTransaction(account, t).Data.Amount);
                        // What the new balance and the transactions leave apart is booked as an adjusting entry.
                        if (data.AccountBalance - account.Balance - added is var gap and not 0)
                            state.AddTransaction(account, new NewTransaction(gap, purpose: "Adjusting entry"), true);
                        account.Balance = data.AccountBalance;
                        account.LastSuccessfulUpdate = connection.LastUpdate;
                    }
                }
                return Results.Ok();
            });
        });
    }
}
