using System.Text.Json;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using Microsoft.AspNetCore.Builder;

namespace ZaldaTecStandIn;

/// <summary>
/// One bank of the stand-in's catalogue, banks.json beside it.
/// </summary>
public sealed class BankRecord
{
    public long Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Blz { get; set; } = string.Empty;
    public string? Bic { get; set; }
    public string? City { get; set; }
    public string? Location { get; set; }
    public bool IsTestBank { get; set; }
    public int Popularity { get; set; }
    public List<BankingInterface> Interfaces { get; set; } = [];
    public long? TppAuthenticationGroupId { get; set; }
    public string? TppAuthenticationGroupName { get; set; }
    public long? BankGroupId { get; set; }
    public string? BankGroupName { get; set; }
    public string Color { get; set; } = "#000000";

    /// <summary>
    /// The bank as the API answers it; its logo and icon are SVG files on the stand-in itself.
    /// </summary>
    public Bank ToModel(string baseUrl)
    {
        var interfaces = Interfaces.Select(i => new BankInterface(i,
            [new BankInterfaceLoginField("Online banking ID", false, false, true), new BankInterfaceLoginField("PIN", true, false, true)],
            [], 100, true, true,
            new BankInterfaceAisCapabilities(true, false),
            new BankInterfacePaymentCapabilities(true, true, true, true, true, true, false, false, false),
            [AccountType.Checking, AccountType.Savings, AccountType.CreditCard, AccountType.Security, AccountType.Loan, AccountType.Membership, AccountType.Bausparen],
            TppAuthenticationGroupId is { } groupId ? new Option<TppAuthenticationGroup?>(new TppAuthenticationGroup(groupId, TppAuthenticationGroupName!)) : default)).ToList();
        return new Bank(Id, Name, Blz, IsTestBank, Popularity, interfaces, false, new(Bic), new(Location), new(City),
            BankGroupId is { } bankGroupId ? new Option<BankGroup?>(new BankGroup(bankGroupId, BankGroupName!)) : default,
            new Option<BankImage?>(new BankImage($"{baseUrl}/images/banks/{Id}/logo.svg")),
            new Option<BankImage?>(new BankImage($"{baseUrl}/images/banks/{Id}/icon.svg")));
    }
}

public sealed partial class State
{
    /// <summary>
    /// The bank catalogue, read once from banks.json.
    /// </summary>
    public readonly List<BankRecord> Banks = JsonSerializer.Deserialize<List<BankRecord>>(
        File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "banks.json")),
        new JsonSerializerOptions { Converters = { new System.Text.Json.Serialization.JsonStringEnumConverter() } })!;

    /// <summary>
    /// The stand-in's own address, as the caller reached it.
    /// </summary>
    public static string BaseUrl(Microsoft.AspNetCore.Http.HttpContext context) =>
        $"{context.Request.Scheme}://{context.Request.Host}";
}

public static partial class StandIn
{
    static void MapBanks(WebApplication app, State state)
    {
    }
}
