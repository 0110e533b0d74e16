// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves GET /api/v2/bankConnections/{id}.
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ZaldaTecStandIn;

public sealed partial class State
{
    /// <summary>
    /// The bank connection as the API answers it: its bank, one interface for each the bank has, its account ids.
    /// </summary>
    public BankConnection ConnectionModel(ConnectionRecord connection, string baseUrl) => new(connection.Id, connection.ImportDate,
        BankConnection.UpdateStatusEnum.READY, CategorizationStatus.READY,
        connection.Bank.Interfaces.Select(i => new BankConnectionInterface(i, [new LoginCredentialResource("Online banking ID", new(connection.UserId))], [], false, 90,
            aisConsent: new Option<BankConsent?>(new BankConsent(BankConsentStatus.PRESENT, connection.ImportDate.AddDays(180))))).ToList(),
        [.. connection.AccountIds], connection.Bank.ToModel(baseUrl), connection.Name == null ? default : new Option<string?>(connection.Name));

    /// <summary>
    /// The user's bank connection of that id, or null.
    /// </summary>
    public ConnectionRecord? UserConnection(Grant grant, long id) =>
        Connections.TryGetValue(id, out var connection) && connection.UserId == grant.UserId ? connection : null;
}

public static partial class StandIn
{
    /// <summary>
    /// Reading a bank connection under /api/v2/bankConnections.
    /// </summary>
    static void MapBankConnections(WebApplication app, State state)
    {
        app.MapGet("/api/v2/bankConnections/{id:long}", (HttpContext context, long id) => state.With(context, "user", grant =>
            state.UserConnection(grant, id) is { } connection
                ? state.Ok(state.ConnectionModel(connection, State.BaseUrl(context)))
                : state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"Bank connection {id} not found.")));
    }
}
