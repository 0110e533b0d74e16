using obletec.zaldaTec.Contracts;
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses.Exceptions;
using obletec.zaldaTec.Services;

namespace Backend.Tests;

[Collection("stand-in")]
public class AccountTests(StandInFixture standIn)
{
    [Fact]
    public async Task AccountsOfAConnectionAreListedEditedAndDeleted()
    {
        var accounts = standIn.Get<AccountService>();
        var (_, _, token) = await standIn.NewUserAsync();
        var connectionId = await standIn.ImportAsync(token, new ImportBankDetails { Search = "Volksbank" }, WebFormAccountType.CHECKING, WebFormAccountType.SAVINGS);
        Assert.Equal(2, (await accounts.GetAccountsAsync(new GetAccountsRequest { AuthToken = token, BankConnectionIds = [connectionId] })).Data!.Accounts.Count);
        // The type filter takes names as strings; with one account of each type, Savings matches
        // exactly one.
        var savings = Assert.Single((await accounts.GetAccountsAsync(new GetAccountsRequest { AuthToken = token, AccountTypes = ["Savings"] })).Data!.Accounts);
        Assert.Equal(AccountType.Savings, savings.AccountType);

        await accounts.EditAccountAsync(new EditAccountRequest { AuthToken = token, AccountId = savings.Id, AccountName = "Rainy day", AccountType = AccountType.Bausparen, IsNew = false });
        var read = (await accounts.GetAccountAsync(new GetAccountRequest { AuthToken = token, AccountId = savings.Id })).Data!.Account;
        Assert.Equal(("Rainy day", AccountType.Bausparen, false), (read.AccountName, read.AccountType, read.IsNew));

        var checking = (await accounts.GetAccountsAsync(new GetAccountsRequest { AuthToken = token, AccountTypes = ["Checking"] })).Data!.Accounts.Single();
        Assert.True((await accounts.DeleteAccountAsync(new DeleteAccountRequest { AuthToken = token, AccountId = checking.Id })).Success);
        // After the checking account is deleted only the savings account remains, so delete-all
        // reports just its id and the list ends empty.
        Assert.Equal([savings.Id], (await accounts.GetAccountsAsync(new GetAccountsRequest { AuthToken = token })).Data!.Accounts.Select(a => a.Id));
        Assert.Equal([savings.Id], (await accounts.DeleteAllAccountsAsync(new DeleteAllAccountsRequest { AuthToken = token })).Data!.Identifiers);
        Assert.Empty((await accounts.GetAccountsAsync(new GetAccountsRequest { AuthToken = token })).Data!.Accounts);
    }

    [Fact]
    public async Task DailyBalancesFollowTheTransactions()
    {
        var today = DateOnly.FromDateTime(DateTime.UtcNow);
        var (token, accountId) = await TransactionTests.AccountWithTransactionsAsync(standIn);
        var days = (await standIn.Get<AccountService>().GetDailyBalancesAsync(new GetDailyBalancesRequest
            { AuthToken = token, AccountIds = [accountId], StartDate = today.AddDays(-10), EndDate = today.AddDays(-3) })).Data!;
        // Eight days are counted because the range from ten to three days back includes both ends.
        Assert.Equal(8, days.Paging.TotalCount);
        // The expected trace: 1500 income on day -10 gives 1500, then -45.90 on day -5 gives
        // 1454.10, day -4 stays there, and -800 on day -3 gives 654.10. Days -9 to -6 are left out
        // by the filter, which holds only if they carry no transaction.
        Assert.Equal([(today.AddDays(-10), 1500m, 1500m, 0m), (today.AddDays(-5), 1454.10m, 0m, -45.90m), (today.AddDays(-4), 1454.10m, 0m, 0m), (today.AddDays(-3), 654.10m, 0m, -800m)],
            days.DailyBalances.Where(d => d.Date >= today.AddDays(-5) || d.Transactions.Count > 0).Select(d => (d.Date, d.Balance, d.Income, d.Spending)));
    }

    [Fact]
    public async Task AnUnknownAccountSurfacesAsNotFound()
    {
        var (_, _, token) = await standIn.NewUserAsync();
        await Assert.ThrowsAsync<ApiNotFoundException>(() =>
            standIn.Get<AccountService>().GetAccountAsync(new GetAccountRequest { AuthToken = token, AccountId = long.MaxValue }));
    }

    [Fact]
    public async Task AnAccountReadThatGetsNoAnswerIsNoSuccess()
    {
        var (_, _, token) = await standIn.NewUserAsync();
        // An already cancelled token ends the call at once, and the service is expected to return
        // a failed response rather than throw.
        var response = await standIn.Get<AccountService>().GetAccountAsync(new GetAccountRequest { AuthToken = token, AccountId = 1 }, new CancellationToken(true));
        Assert.False(response.Success);
    }
}
