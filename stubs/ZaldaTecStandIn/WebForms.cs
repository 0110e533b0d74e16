// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves POST /api/webForms/bankConnectionImport, GET /api/webForms/{id} and the web form page /webForm/{id}.
using System.Numerics;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Model;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using ErrorCode = io.zaldatec.access.Model.ErrorCode;

namespace ZaldaTecStandIn;

/// <summary>
/// A web form the stand-in holds. Opening its URL plays the part of the bank's page: it runs
/// Complete, which carries out what the form asked for and fills the payload's ids.
/// </summary>
public sealed class WebFormRecord
{
    public required string Id { get; init; }
    public required string UserId { get; init; }
    public required WebFormType Type { get; init; }
    public WebFormStatus Status { get; set; } = WebFormStatus.NOTYETOPENED;
    public DateTime CreatedAt { get; } = DateTime.UtcNow;
    public DateTime ExpiresAt { get; } = DateTime.UtcNow.AddMinutes(20);
    public long? BankConnectionId { get; set; }
    public long? PaymentId { get; set; }
    public long? StandingOrderId { get; set; }
    public string? ErrorMessage { get; set; }
    public required Action<WebFormRecord> Complete { get; init; }

    public WebForm ToModel(string baseUrl) => new(Id, $"{baseUrl}/webForm/{Id}", CreatedAt, ExpiresAt, Status, Type,
        new Payload(Some(BankConnectionId), Some(PaymentId), Some(StandingOrderId), default, ErrorMessage == null ? default : new Option<string?>(ErrorMessage)));

    static Option<long?> Some(long? value) => value == null ? default : new Option<long?>(value);
}

/// <summary>
/// A bank connection a user imported.
/// </summary>
public sealed class ConnectionRecord
{
    public required long Id { get; init; }
    public required string UserId { get; init; }
    public required BankRecord Bank { get; init; }
    public string? Name { get; set; }
    public DateTime ImportDate { get; } = DateTime.UtcNow;
    public DateTime? LastUpdate { get; set; } = DateTime.UtcNow;
    public bool LastUpdateFailed { get; set; }
    public List<long> AccountIds { get; } = [];
}

/// <summary>
/// An account of an imported bank connection.
/// </summary>
public sealed class AccountRecord
{
    public required long Id { get; init; }
    public required string UserId { get; init; }
    public required long ConnectionId { get; init; }
    public required AccountType Type { get; set; }
    public required string Name { get; set; }
    public required string AccountNumber { get; init; }
    public required string Iban { get; init; }
    public required string HolderName { get; init; }
    public string Currency { get; init; } = "EUR";
    public decimal Balance { get; set; }
    public bool IsNew { get; set; } = true;
    public DateTime ImportDate { get; } = DateTime.UtcNow;
    public DateTime? LastSuccessfulUpdate { get; set; } = DateTime.UtcNow;
}

public sealed partial class State
{
    public readonly Dictionary<string, WebFormRecord> WebForms = [];
    public readonly Dictionary<long, ConnectionRecord> Connections = [];
    public readonly Dictionary<long, AccountRecord> Accounts = [];

    /// <summary>
    /// Imports a bank connection at the bank, with one account of each type asked.
    /// </summary>
    public ConnectionRecord Import(UserRecord user, BankRecord bank, string? name, IEnumerable<AccountType> accountTypes)
    {
        var connection = new ConnectionRecord { Id = NextId(), UserId = user.Id, Bank = bank, Name = name };
        foreach (var type in accountTypes)
        {
            var accountNumber = NextId().ToString("D10");
            var account = new AccountRecord
            {
                Id = NextId(), UserId = user.Id, ConnectionId = connection.Id, Type = type, Name = $"{type} account",
                AccountNumber = accountNumber, Iban = Iban(bank, accountNumber), HolderName = HolderName(user),
            };
            Accounts[account.Id] = account;
            connection.AccountIds.Add(account.Id);
        }
        Connections[connection.Id] = connection;
        return connection;
    }

    /// <summary>
    /// The IBAN of an account at the bank: country, the check digits of ISO 13616, then the bank
    /// code and the account number.
    /// </summary>
    public static string Iban(BankRecord bank, string accountNumber)
    {
        var country = bank.Location ?? "DE";
        var bban = bank.Blz + accountNumber;
        var digits = string.Concat((bban + country + "00").Select(c => char.IsLetter(c) ? (c - 'A' + 10).ToString() : c.ToString()));
        return $"{country}{98 - (int)(BigInteger.Parse(digits) % 97):D2}{bban}";
    }

    /// <summary>
    /// The holder's name: the user's email name in words ("alex.example@..." gives "Alex Example"), else the user id.
    /// </summary>
    static string HolderName(UserRecord user) => user.Email == null ? user.Id
        : string.Join(' ', user.Email.Split('@')[0].Split('.', '_', '-').Select(w => w.Length == 0 ? w : char.ToUpperInvariant(w[0]) + w[1..]));

    /// <summary>
    /// Stores a new web form of the user's and answers it with 201.
    /// </summary>
    public IResult NewWebForm(HttpContext context, string userId, WebFormType type, Action<WebFormRecord> complete)
    {
        var form = new WebFormRecord { Id = Guid.NewGuid().ToString("N"), UserId = userId, Type = type, Complete = complete };
        WebForms[form.Id] = form;
        return Ok(form.ToModel(BaseUrl(context)), StatusCodes.Status201Created);
    }
}

public static partial class StandIn
{
    /// <summary>
    /// The bank connection import form, reading a web form, and the page its URL opens.
    /// </summary>
    static void MapWebForms(WebApplication app, State state)
    {
        app.MapPost("/api/webForms/bankConnectionImport", async (HttpContext context) =>
        {
            var body = await Body<BankConnectionImportDetails>(context, state);
            return state.With(context, "user", grant => state.NewWebForm(context, grant.UserId!, WebFormType.BANKCONNECTIONIMPORT, form =>
            {
                var search = body.Bank?.Search;
                var bank = body.Bank?.Id is { } bankId ? state.Banks.FirstOrDefault(b => b.Id == bankId)
                    : state.Banks.FirstOrDefault(b => search != null && new[] { b.Name, b.Bic, b.Blz, b.City }.Any(v => v != null && v.Contains(search, StringComparison.OrdinalIgnoreCase)));
                if (bank == null)
                {
                    form.Status = WebFormStatus.COMPLETEDWITHERROR;
                    form.ErrorMessage = "No bank fits the form.";
                    return;
                }
                var types = body.AccountTypes is { Count: > 0 } asked
                    ? asked.Select(t => Enum.GetValues<AccountType>().First(a => a.ToString().Equals(t.ToString(), StringComparison.OrdinalIgnoreCase)))
                    : [AccountType.Checking];
                form.BankConnectionId = state.Import(state.ActiveUser(form.UserId)!, bank, body.BankConnectionName, types).Id;
            }));
        });

        app.MapGet("/api/webForms/{id}", (HttpContext context, string id) =>
            state.With(context, "user", grant => state.WebForms.TryGetValue(id, out var form) && form.UserId == grant.UserId
                ? state.Ok(form.ToModel(State.BaseUrl(context)))
                : state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"Web form '{id}' not found.")));

        // The form's URL, as the user's browser opens it: a plain stand-in for the bank's pages.
        app.MapGet("/webForm/{id}", (HttpContext context, string id) =>
        {
            lock (state)
            {
                if (!state.WebForms.TryGetValue(id, out var form))
                    return Results.NotFound();
                if (form.Status == WebFormStatus.NOTYETOPENED)
                {
                    form.Status = WebFormStatus.COMPLETED;
                    form.Complete(form);
                }
                return Results.Content($"<html><body>Web form {form.Id}: {form.Status}</body></html>", "text/html");
            }
        });
    }
}
