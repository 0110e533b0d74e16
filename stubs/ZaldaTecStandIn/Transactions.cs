// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves GET/PATCH /api/v2/transactions, GET/PATCH/DELETE /api/v2/transactions/{id}.
using io.zaldatec.access.Model;
using io.zaldatec.common.Model;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ZaldaTecStandIn;

/// <summary>
/// A transaction of an account, as a bank data update (the mock batch update) brought it in.
/// </summary>
public sealed class TransactionRecord
{
    public required long Id { get; init; }
    public required string UserId { get; init; }
    public required long AccountId { get; init; }
    public required NewTransaction Data { get; init; }
    public required Currency Currency { get; init; }
    public bool IsAdjustingEntry { get; init; }
    public DateTime ImportDate { get; } = DateTime.UtcNow;
    public DateOnly BankBookingDate => Data.BookingDate ?? DateOnly.FromDateTime(ImportDate);
    public DateOnly ValueDate => Data.ValueDate ?? BankBookingDate;
    // A booking in the future counts from the day of its import.
    public DateOnly ZaldatecBookingDate => new[] { BankBookingDate, DateOnly.FromDateTime(ImportDate) }.Min();
    public bool IsNew { get; set; } = true;
    public bool IsPotentialDuplicate { get; set; }
    public long? CategoryId { get; set; }
    public List<long> LabelIds { get; set; } = [];
}

public sealed partial class State
{
    public readonly Dictionary<long, TransactionRecord> Transactions = [];

    /// <summary>
    /// The user's transactions of accounts that still exist, by id.
    /// </summary>
    public IEnumerable<TransactionRecord> UserTransactions(Grant grant) =>
        Transactions.Values.Where(t => t.UserId == grant.UserId && Accounts.ContainsKey(t.AccountId)).OrderBy(t => t.Id);

    public TransactionRecord? UserTransaction(Grant grant, long id) =>
        UserTransactions(grant).FirstOrDefault(t => t.Id == id);

    /// <summary>
    /// Adds a transaction to the account.
    /// </summary>
    public TransactionRecord AddTransaction(AccountRecord account, NewTransaction data, bool isAdjustingEntry = false)
    {
        var transaction = new TransactionRecord
        {
            Id = NextId(), UserId = account.UserId, AccountId = account.Id, Data = data, IsAdjustingEntry = isAdjustingEntry,
            Currency = data.Currency ?? Enum.Parse<Currency>(account.Currency),
        };
        Transactions[transaction.Id] = transaction;
        return transaction;
    }

    /// <summary>
    /// The transaction as the API answers it; category and labels are known by their ids only.
    /// </summary>
    public static Transaction TransactionModel(TransactionRecord t) => new(t.Id, t.AccountId, t.ValueDate, t.BankBookingDate, t.ZaldatecBookingDate,
        t.Data.Amount, t.IsPotentialDuplicate, t.IsAdjustingEntry, t.IsNew, t.ImportDate, default, new(t.Currency), t.Data.PurposeOption,
        t.Data.CounterpartOption, t.Data.CounterpartAccountNumberOption, t.Data.CounterpartIbanOption, t.Data.CounterpartBlzOption, t.Data.CounterpartBicOption,
        default, t.Data.CounterpartMandateReferenceOption, t.Data.CounterpartCustomerReferenceOption, t.Data.CounterpartCreditorIdOption,
        t.Data.CounterpartDebitorIdOption, t.Data.TypeOption, t.Data.TypeId?.ToString(), t.Data.TypeCodeSwiftOption, t.Data.SepaPurposeCodeOption,
        category: t.CategoryId is { } categoryId ? new Category(categoryId, $"Category {categoryId}", true) : default,
        labels: t.LabelIds.Select(id => new Label(id, $"Label {id}")).ToList(),
        originalAmount: t.Data.OriginalAmountOption, originalCurrency: t.Data.OriginalCurrencyOption);

    /// <summary>
    /// Sets the fields an edit sends, those it leaves out stay.
    /// </summary>
    static void Edit(TransactionRecord t, bool? isNew, bool? isPotentialDuplicate, long? categoryId, List<long>? labelIds)
    {
        t.IsNew = isNew ?? t.IsNew;
        t.IsPotentialDuplicate = isPotentialDuplicate ?? t.IsPotentialDuplicate;
        t.CategoryId = categoryId ?? t.CategoryId;
        t.LabelIds = labelIds ?? t.LabelIds;
    }

    public static void Edit(TransactionRecord t, UpdateTransactionsParams p) => Edit(t, p.IsNew, p.IsPotentialDuplicate, p.CategoryId, p.LabelIds);

    public static void Edit(TransactionRecord t, UpdateMultipleTransactionsParams p) => Edit(t, p.IsNew, p.IsPotentialDuplicate, p.CategoryId, p.LabelIds);
}

public static partial class StandIn
{
    /// <summary>
    /// The transactions endpoints under /api/v2/transactions.
    /// </summary>
    static void MapTransactions(WebApplication app, State state)
    {
        app.MapGet("/api/v2/transactions", (HttpContext context) => state.With(context, "user", grant =>
        {
            // Without split transactions the bank's and the user's view show the same.
            if (Query(context, "view") is not ("bankView" or "userView"))
                throw new ArgumentException("view must be bankView or userView.");
            var ids = Ids(context, "ids");
            var search = Query(context, "search");
            var counterpart = Query(context, "counterpart");
            var purpose = Query(context, "purpose");
            var currency = Query(context, "currency");
            var accountIds = Ids(context, "accountIds");
            var (minBooking, maxBooking) = (Date(context, "minBankBookingDate"), Date(context, "maxBankBookingDate"));
            var (minZaldatec, maxZaldatec) = (Date(context, "minZaldatecBookingDate"), Date(context, "maxZaldatecBookingDate"));
            var (minImport, maxImport) = (Date(context, "minImportDate"), Date(context, "maxImportDate"));
            var (minAmount, maxAmount) = (Decimal(context, "minAmount"), Decimal(context, "maxAmount"));
            Func<decimal, bool> direction = Query(context, "direction") switch
            {
                null or "all" => _ => true,
                "income" => a => a > 0,
                "spending" => a => a < 0,
                var other => throw new ArgumentException($"Unknown direction '{other}'."),
            };
            var labelIds = Ids(context, "labelIds");
            var categoryIds = Ids(context, "categoryIds");
            var (isNew, isDuplicate, isAdjusting) = (Bool(context, "isNew"), Bool(context, "isPotentialDuplicate"), Bool(context, "isAdjustingEntry"));
            bool Has(string? value, string? part) => part == null || value?.Contains(part, StringComparison.OrdinalIgnoreCase) == true;
            var matching = state.UserTransactions(grant).Where(t =>
                (ids == null || ids.Contains(t.Id))
                && (search == null || new[] { t.Data.Purpose, t.Data.Counterpart, t.Data.CounterpartIban }.Any(v => Has(v, search)))
                && Has(t.Data.Counterpart, counterpart) && Has(t.Data.Purpose, purpose)
                && (currency == null || t.Currency.ToString() == currency)
                && (accountIds == null || accountIds.Contains(t.AccountId))
                && (minBooking == null || t.BankBookingDate >= minBooking) && (maxBooking == null || t.BankBookingDate <= maxBooking)
                && (minZaldatec == null || t.ZaldatecBookingDate >= minZaldatec) && (maxZaldatec == null || t.ZaldatecBookingDate <= maxZaldatec)
                && (minImport == null || DateOnly.FromDateTime(t.ImportDate) >= minImport) && (maxImport == null || DateOnly.FromDateTime(t.ImportDate) <= maxImport)
                && (minAmount == null || t.Data.Amount >= minAmount) && (maxAmount == null || t.Data.Amount <= maxAmount)
                && direction(t.Data.Amount)
                && (labelIds == null || t.LabelIds.Any(labelIds.Contains))
                && (categoryIds == null || t.CategoryId is { } c && categoryIds.Contains(c))
                && (isNew == null || t.IsNew == isNew) && (isDuplicate == null || t.IsPotentialDuplicate == isDuplicate)
                && (isAdjusting == null || t.IsAdjustingEntry == isAdjusting)).ToList();
            var (items, paging) = Page(context, matching, key => key switch
            {
                "id" => t => t.Id,
                "amount" => t => t.Data.Amount,
                "bankBookingDate" => t => t.BankBookingDate,
                "zaldatecBookingDate" => t => t.ZaldatecBookingDate,
                "valueDate" => t => t.ValueDate,
                _ => null,
            });
            var (income, spending) = (matching.Where(t => t.Data.Amount > 0).Sum(t => t.Data.Amount), matching.Where(t => t.Data.Amount < 0).Sum(t => t.Data.Amount));
            return state.Ok(new PageableTransactionList(items.Select(State.TransactionModel).ToList(), paging, income, spending, income + spending));
        }));

        app.MapGet("/api/v2/transactions/{id:long}", (HttpContext context, long id) => state.With(context, "user", grant =>
            state.UserTransaction(grant, id) is { } transaction
                ? state.Ok(State.TransactionModel(transaction))
                : TransactionNotFound(context, state, id)));

        app.MapPatch("/api/v2/transactions/{id:long}", async (HttpContext context, long id) =>
        {
            var body = await Body<UpdateTransactionsParams>(context, state);
            return state.With(context, "user", grant =>
            {
                if (state.UserTransaction(grant, id) is not { } transaction)
                    return TransactionNotFound(context, state, id);
                State.Edit(transaction, body);
                return state.Ok(State.TransactionModel(transaction));
            });
        });

        app.MapPatch("/api/v2/transactions", async (HttpContext context) =>
        {
            var body = await Body<UpdateMultipleTransactionsParams>(context, state);
            return state.With(context, "user", grant =>
            {
                if (body.Ids?.Where(id => state.UserTransaction(grant, id) == null).ToList() is [var unknown, ..])
                    return TransactionNotFound(context, state, unknown);
                var chosen = state.UserTransactions(grant).Where(t => (body.Ids == null || body.Ids.Contains(t.Id)) && (body.AccountIds == null || body.AccountIds.Contains(t.AccountId))).ToList();
                chosen.ForEach(t => State.Edit(t, body));
                return state.Ok(new IdentifierList(chosen.Select(t => t.Id).ToList()));
            });
        });

        app.MapDelete("/api/v2/transactions/{id:long}", (HttpContext context, long id) => state.With(context, "user", grant =>
        {
            if (state.UserTransaction(grant, id) == null)
                return TransactionNotFound(context, state, id);
            state.Transactions.Remove(id);
            return Results.Ok();
        }));
    }

    static IResult TransactionNotFound(HttpContext context, State state, long id) =>
        state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"Transaction {id} not found.");
}
