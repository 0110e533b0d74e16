/*
 * Checks the access API's generated Account model against the JSON options the host configuration
 * builds. A full account round-trips with its unset optional fields left out, and a payload
 * missing a required field fails with an ArgumentException naming that field.
 */
using System.Text.Json;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using Microsoft.Extensions.DependencyInjection;

namespace Backend.Tests;

public class AccessModelTests
{
    /// <summary>
    /// Carries the fields both tests need and no accountName, so that optional field starts unset.
    /// </summary>
    private const string AccountJson = """{"id":7,"importDate":"2024-05-01T10:00:00Z","bankConnectionId":3,"accountNumber":"0123","accountType":"Savings","isNew":true,"interfaces":[],"isSeized":false,"iban":"DE02120300000000202051","balance":12.50}""";

    [Fact]
    public void AccountIsReadAndWrittenWithOnlyTheOptionalFieldsItWasGiven()
    {
        var options = new HostConfiguration(new ServiceCollection()).JsonOptions;

        var account = JsonSerializer.Deserialize<Account>(AccountJson, options)!;

        Assert.Equal(7, account.Id);
        Assert.Equal(AccountType.Savings, account.AccountType);
        Assert.Equal("DE02120300000000202051", account.Iban);
        Assert.Equal(12.50m, account.Balance);
        Assert.True(account.AccountNameOption.IsUnset);
        // An optional field left out on reading stays out on writing.
        string written = JsonSerializer.Serialize(account, options);
        Assert.Contains("\"iban\":\"DE02120300000000202051\"", written);
        Assert.DoesNotContain("accountName", written);
    }

    [Fact]
    public void AccountWithoutARequiredFieldGivesTheConvertersError()
    {
        var options = new HostConfiguration(new ServiceCollection()).JsonOptions;
        // Removing the key together with its trailing comma keeps the JSON valid, so the failure
        // comes from the missing field and not from the parser.
        string json = AccountJson.Replace("\"isNew\":true,", "");

        var error = Assert.Throws<ArgumentException>(() => JsonSerializer.Deserialize<Account>(json, options));

        Assert.Equal("isNew", error.ParamName);
        Assert.StartsWith("Property is required for class Account.", error.Message);
    }
}
