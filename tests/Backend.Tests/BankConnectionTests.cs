using obletec.zaldaTec.Contracts;
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses.Exceptions;
using obletec.zaldaTec.Services;
using TaskStatus = obletec.zaldaTec.Contracts.Enums.TaskStatus;

namespace Backend.Tests;

[Collection("stand-in")]
public class BankConnectionTests(StandInFixture standIn)
{
    [Fact]
    public async Task AnImportFormOpenedCompletesWithTheConnection()
    {
        var (_, _, token) = await standIn.NewUserAsync();
        var accounts = standIn.Get<AccountService>();
        var form = await accounts.CreateForBankConnectionImportAsync(new GetWebFormBankUrlRequest { AuthToken = token, Bank = new ImportBankDetails { Search = "Volksbank" }, AccountTypes = [WebFormAccountType.CHECKING, WebFormAccountType.SAVINGS] });
        Assert.Equal(WebFormStatus.NOT_YET_OPENED, form.Data!.Status);
        using var browser = new HttpClient();
        (await browser.GetAsync(form.Data.Url)).EnsureSuccessStatusCode();

        var status = await accounts.GetWebFormStatusAsync(new GetWebFormStatusRequest { AuthToken = token, WebFormId = form.Data.Id! });
        Assert.Equal(WebFormStatus.COMPLETED, status.Data!.Status);
        var connection = (await accounts.GetBankConnectionAsync(new GetBankConnectionRequest { AuthToken = token, BankConnectionId = status.Data.Payload.BankConnectionId!.Value })).Data!.BankConnection;
        Assert.Contains("Volksbank", connection.Bank.Name);
        Assert.NotEmpty(connection.Interfaces);
        var imported = await accounts.GetAccountsAsync(new GetAccountsRequest { AuthToken = token, Ids = connection.AccountIds });
        // Sorting the types makes the check independent of the order in which the accounts are
        // listed.
        Assert.Equal([AccountType.Checking, AccountType.Savings], imported.Data!.Accounts.Select(a => a.AccountType).Order());
    }

    [Fact]
    public async Task AnUpdateTaskIsReadBackCompleted()
    {
        var (_, _, token) = await standIn.NewUserAsync();
        var connectionId = await standIn.ImportAsync(token, new ImportBankDetails { Search = "Volksbank" });
        var created = await standIn.Get<AccountService>().CreateBankConnectionUpdateTaskAsync(new CreateBankConnectionUpdateTaskRequest { AuthToken = token, BankConnectionId = connectionId });

        var tasks = standIn.Get<TaskService>();
        // The task is expected to read as completed on its first read after creation, with its
        // payload naming the connection.
        var task = (await tasks.GetTaskAsync(new GetTaskRequest { AuthToken = token, Id = created.Data!.Id! })).Data!;
        Assert.Equal((TaskStatus.COMPLETED, TaskType.BANKCONNECTIONUPDATE, connectionId), (task.Status, task.Type, task.Payload!.BankConnectionId));
        var page = (await tasks.GetTasksAsync(new GetTasksRequest { AuthToken = token, Order = ["createdAt,desc"] })).Data!;
        // A fresh user has only this task, so the listed page holds exactly it.
        Assert.Equal(task.Id, Assert.Single(page.Tasks!).Id);
    }

    [Fact]
    public async Task AnUnknownWebFormSurfacesAsNotFound()
    {
        var (_, _, token) = await standIn.NewUserAsync();
        // An id no form has is expected as ApiNotFoundException, not as a response marked failed.
        await Assert.ThrowsAsync<ApiNotFoundException>(() => standIn.Get<AccountService>().GetWebFormStatusAsync(new GetWebFormStatusRequest { AuthToken = token, WebFormId = "unknown" }));
    }
}
