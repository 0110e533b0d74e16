/*
 * Tests the transaction service against data seeded by a mock batch update on a fresh user's
 * imported checking account. The tests list, filter, edit, mark and delete transactions, query by
 * booking date, and check that an unknown id gives ApiNotFoundException. Each test builds its own
 * user, so the tests share no transactions.
 */
using obletec.zaldaTec.Contracts;
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses.Exceptions;
using obletec.zaldaTec.Services;

namespace Backend.Tests;

[Collection("stand-in")]
public class TransactionTests(StandInFixture standIn)
{
    /// <summary>
    /// Today is taken once, from UTC, when the class is loaded; the seeded booking dates and the
    /// date filter are both offsets from it, so they stay consistent within a run.
    /// </summary>
    static readonly DateOnly Today = DateOnly.FromDateTime(DateTime.UtcNow);

    /// <summary>
    /// A new user's imported checking account, given a salary, groceries and the rent by a mock batch update.
    /// </summary>
    internal static async Task<(string Token, long AccountId)> AccountWithTransactionsAsync(StandInFixture standIn)
    {
        // Importing with only CHECKING is what lets the next lines use Single() on the
        // connection's accounts.
        var (_, _, token) = await standIn.NewUserAsync();
        var connectionId = await standIn.ImportAsync(token, new ImportBankDetails { Search = "Volksbank" }, WebFormAccountType.CHECKING);
        var accounts = await standIn.Get<AccountService>().GetAccountsAsync(new GetAccountsRequest { AuthToken = token, BankConnectionIds = [connectionId] });
        var accountId = accounts.Data!.Accounts.Single().Id;
        var update = new MockBankConnectionUpdate
        {
            BankConnectionId = connectionId, BankingInterface = BankingInterface.XS2A,
            MockAccountsData = [new() { AccountId = accountId, AccountBalance = 654.10m, NewTransactions = [
                new() { Amount = 1500m, Counterpart = "Employer GmbH", CounterpartIban = "DE02120300000000202051", Purpose = "Salary", BookingDate = Today.AddDays(-10) },
                new() { Amount = -45.90m, Counterpart = "Grocer", Purpose = "Groceries", BookingDate = Today.AddDays(-5) },
                new() { Amount = -800m, Counterpart = "Landlord", Purpose = "Rent", BookingDate = Today.AddDays(-3), ValueDate = Today.AddDays(-2) }] }],
        };
        // The three new transactions give an income of 1500 and spending of -45.90 + -800 =
        // -845.90, the figures asserted in the listing test.
        Assert.True(await standIn.Get<MockupService>().MockBatchUpdateAsync(new MockBatchUpdateRequest { AuthToken = token, MockBankConnectionUpdates = [update] }));
        return (token, accountId);
    }

    [Fact]
    public async Task TransactionsOfABankUpdateAreListedFilteredEditedAndDeleted()
    {
        var transactions = standIn.Get<TransactionService>();
        var (token, accountId) = await AccountWithTransactionsAsync(standIn);
        // Fresh mock transactions come back flagged IsNew, which the later marking and IsNew
        // filters depend on.
        var all = (await transactions.GetTransactionsAsync(new GetTransactionsRequest { AuthToken = token, View = "bankView", AccountIds = [accountId] })).Data!;
        Assert.Equal((3, 1500m, -845.90m), (all.Transactions.Count, all.Income, all.Spending));
        Assert.All(all.Transactions, t => Assert.True(t.IsNew));

        // There is no account filter here, because the fresh user owns only this account. Spending
        // drops the salary, and MinAmount -100 keeps -45.90 but drops -800, leaving only the
        // groceries.
        var small = (await transactions.GetTransactionsAsync(new GetTransactionsRequest { AuthToken = token, View = "bankView", Direction = TransactionDirection.Spending, MinAmount = -100m })).Data!;
        var groceries = Assert.Single(small.Transactions);
        Assert.Equal(("Grocer", -45.90m), (groceries.CounterpartName, groceries.Amount));

        // The category and label ids are sent as plain numbers, and the response is expected to
        // echo them back as Category and a single Label.
        var edited = (await transactions.EditTransactionAsync(new EditTransactionRequest { AuthToken = token, Id = groceries.Id, IsNew = false, CategoryId = 7, LabelIds = [3] })).Data!;
        Assert.Equal((false, 7L, 3L), (edited.IsNew, edited.Category.Id, Assert.Single(edited.Labels).Id));

        var marked = await transactions.EditMultipleTransactionsAsync(new EditTransactionsRequest { AuthToken = token, AccountIds = [accountId], IsNew = false });
        // EditMultipleTransactionsAsync returns the ids it changed; they must equal all three
        // seeded ids. Both sides are ordered because the order is not asserted.
        Assert.Equal(all.Transactions.Select(t => t.Id).Order(), marked.Data!.Identifiers.Order());
        Assert.Empty((await transactions.GetTransactionsAsync(new GetTransactionsRequest { AuthToken = token, View = "userView", IsNew = true })).Data!.Transactions);

        // Deleting removes the groceries from the listing: 3 seeded minus 1 gives the TotalCount
        // of 2.
        Assert.True((await transactions.DeleteTransactionAsync(new DeleteTransactionRequest { AuthToken = token, Id = groceries.Id })).Success);
        var left = (await transactions.GetTransactionsAsync(new GetTransactionsRequest { AuthToken = token, View = "bankView" })).Data!;
        Assert.DoesNotContain(groceries.Id, left.Transactions.Select(t => t.Id));
        Assert.Equal(2, left.Paging.TotalCount);
    }

    [Fact]
    public async Task TransactionsSinceADateIncludeThatDay()
    {
        var (token, _) = await AccountWithTransactionsAsync(standIn);
        // MinBankBookingDate is Today-5, so the groceries booked on that day are included. The
        // rent (Today-3) is also in, and the salary (Today-10) is left out.
        var since = await standIn.Get<TransactionService>().GetTransactionsSinceAsync(new GetTransactionsSinceRequest { AuthToken = token, MinBankBookingDate = Today.AddDays(-5), IsNew = true });
        Assert.Equal(["Groceries", "Rent"], since.Data!.Transactions.Select(t => t.Purpose).Order());
    }

    [Fact]
    public async Task AnUnknownTransactionSurfacesAsNotFound()
    {
        var (_, _, token) = await standIn.NewUserAsync();
        // long.MaxValue is used as an id no seeded transaction has.
        await Assert.ThrowsAsync<ApiNotFoundException>(() =>
            standIn.Get<TransactionService>().GetTransactionAsync(new GetTransactionRequest { AuthToken = token, Id = long.MaxValue }));
    }
}
