/*
 * Checks that a client configuration update changes only the fields a request sets. An unset field
 * and an empty callback URL both leave the stored values as they were.
 */
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Services;

namespace Backend.Tests;

[Collection("stand-in")]
public class ConfigurationTests(StandInFixture standIn)
{
    [Fact]
    public async Task AFieldChangedIsReadBackAndTheOthersKept()
    {
        var configuration = standIn.Get<ConfigurationService>();
        var before = (await configuration.GetClientConfigurationAsync()).Data!;
        var updated = await configuration.UpdateClientConfigurationAsync(new ClientConfigurationRequest { BetaBanksEnabled = !before.BetaBanksEnabled });
        Assert.True(updated.Success);
        var after = (await configuration.GetClientConfigurationAsync()).Data!;
        Assert.Equal(!before.BetaBanksEnabled, after.BetaBanksEnabled);
        Assert.Equal(before.PreferredConsentType, after.PreferredConsentType);
        Assert.Equal(before.ClientAccessTokensValidityPeriod, after.ClientAccessTokensValidityPeriod);
        Assert.Equal(before.Products, after.Products);
    }

    [Fact]
    public async Task AnEmptyCallbackUrlLeavesTheStoredOne()
    {
        var configuration = standIn.Get<ConfigurationService>();
        // A fresh GUID makes the URL unique, so the final assert can only pass if this test's own
        // value was kept.
        var url = "https://callback.test/" + Guid.NewGuid().ToString("N");
        await configuration.UpdateClientConfigurationAsync(new ClientConfigurationRequest { UserNotificationCallbackUrl = url });
        var updated = await configuration.UpdateClientConfigurationAsync(new ClientConfigurationRequest { UserNotificationCallbackUrl = "" });
        Assert.Equal(url, updated.Data!.UserNotificationCallbackUrl);
    }
}
