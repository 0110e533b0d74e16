using obletec.zaldaTec.Contracts;
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Services;

namespace Backend.Tests;

[Collection("stand-in")]
public class IdentTests(StandInFixture standIn)
{
    [Fact]
    public async Task NamesAreCheckedAgainstTheHolderOfTheAccount()
    {
        var user = new NewUser { Id = Guid.NewGuid().ToString("N"), Password = "secret", Email = "alex.example@x.test" };
        await standIn.Get<UserService>().CreateUserAsync(user);
        var token = (await standIn.Get<AuthenticationService>().GetUserTokenAsync(user.Id, user.Password, standIn.Settings["Client:ClientId"]!, standIn.Settings["Client:ClientSecret"]!)).Token;
        var connectionId = await standIn.ImportAsync(token, new ImportBankDetails { Search = "Volksbank" });
        var accounts = await standIn.Get<AccountService>().GetAccountsAsync(new GetAccountsRequest { AuthToken = token, BankConnectionIds = [connectionId] });
        // An import with no account types gives a single checking account.
        var iban = accounts.Data!.Accounts.Single().Iban!;

        var response = await standIn.Get<IdentService>().CheckIbanNameAsync(new IbanNameCheckRequest
        {
            CustomerReference = "customer-1",
            Checks =
            [
                new() { CheckReference = "exact", Name = "Alex Example", Iban = iban },
                new() { CheckReference = "close", Name = "example  ALEX", Iban = iban },
                new() { CheckReference = "other", Name = "Alex Other", Iban = iban },
                new() { CheckReference = "unknown", Name = "Alex Example", Iban = "DE89370400440532013000" },
            ],
        });

        Assert.Equal("customer-1", response.Data!.CustomerReference);
        Assert.Equal(["exact", "close", "other", "unknown"], response.Data.CheckResults!.Select(r => r.CheckReference));
        // The exact name gives MTCH. The same words in another case, order and spacing give CMTC.
        // Another name gives NMTC. An IBAN of no imported account gives NOAP. Results come back in
        // the order the checks were sent.
        Assert.Equal([IbanNameCheckResultNameMatch.MTCH, IbanNameCheckResultNameMatch.CMTC, IbanNameCheckResultNameMatch.NMTC, IbanNameCheckResultNameMatch.NOAP],
            response.Data.CheckResults!.Select(r => r.CheckResult.NameMatch));
        // For a close match, the holder's name is reported back as the matched name.
        Assert.Equal("Alex Example", response.Data.CheckResults![1].CheckResult.MatchedName);
    }
}
