using obletec.zaldaTec.Contracts;
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Services;

namespace Backend.Tests;

[Collection("stand-in")]
public class BankConnectionTests(StandInFixture standIn)
{
    [Fact]
    public async Task AnImportFormOpenedCompletesWithTheConnection()
    {
        var (_, _, token) = await standIn.NewUserAsync();
        var connectionId = await standIn.ImportAsync(token, new ImportBankDetails { Search = "Volksbank" }, WebFormAccountType.CHECKING, WebFormAccountType.SAVINGS);
        Assert.True(connectionId > 0);
    }
}
