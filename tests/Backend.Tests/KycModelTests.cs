/*
 * Reads the KYC API's IBAN name check result with the JSON options of the kyc host configuration,
 * including the name-match code as an enum.
 */
using System.Text.Json;
using io.zaldatec.kyc.Client;
using io.zaldatec.kyc.Model;
using Microsoft.Extensions.DependencyInjection;

namespace Backend.Tests;

public class KycModelTests
{
    [Fact]
    public void IbanNameCheckResultIsReadWithItsNameMatchCode()
    {
        // The kyc client's HostConfiguration, not the access one, supplies the converters for
        // these types.
        var options = new HostConfiguration(new ServiceCollection()).JsonOptions;
        const string json = """{"checkResults":[{"checkReference":"c1","checkResult":{"nameMatch":"CMTC","matchedName":"Max Muster"}}],"customerReference":"k9"}""";

        var result = JsonSerializer.Deserialize<IbanNameCheckCreateResult>(json, options)!;
        // Single also asserts that exactly one check result was read.
        var check = result.CheckResults.Single();

        Assert.Equal("k9", result.CustomerReference);
        Assert.Equal("c1", check.CheckReference);
        Assert.Equal(IbanNameCheckResultNameMatchEnum.CMTC, check.CheckResult.NameMatch);
        Assert.Equal("Max Muster", check.CheckResult.MatchedName);
        // The absent error field stays unset rather than being set to null.
        Assert.True(check.CheckResult.ErrorOption.IsUnset);
        // An unknown name-match code is rejected rather than read as no match.
        Assert.Throws<ArgumentNullException>(() => JsonSerializer.Deserialize<IbanNameCheckResult>("""{"nameMatch":"XXXX"}""", options));
    }
}
