// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves GET /api/v2/banks, /api/v2/banks/{id} and the bank icons under /images/banks/{id}/.
using System.Text.Json;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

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
    /// The initials of the name's capitalised words, the stand-in's own "Stand-in" left out.
    /// </summary>
    public string Initials => string.Concat(Name.Split(' ').Where(w => w != "Stand-in" && w.Length > 0 && char.IsUpper(w[0])).Take(2).Select(w => w[0]));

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
    /// <summary>
    /// The bank catalogue under /api/v2/banks, and each bank's logo and icon as SVG.
    /// </summary>
    static void MapBanks(WebApplication app, State state)
    {
        app.MapGet("/api/v2/banks", (HttpContext context) => state.With(context, "user", grant =>
        {
            var ids = Ids(context, "ids");
            var search = Query(context, "search");
            var interfaces = Csv(context, "supportedBankingInterfaces")?.Select(i => Enum.Parse<BankingInterface>(i, true)).ToList();
            var locations = Csv(context, "location");
            var tppGroupIds = Ids(context, "tppAuthenticationGroupIds");
            var bankGroupIds = Ids(context, "bankGroupIds");
            var isTestBank = Bool(context, "isTestBank") ?? false;
            var banks = state.Banks.Where(b => b.IsTestBank == isTestBank
                && (ids == null || ids.Contains(b.Id))
                && (search == null || new[] { b.Name, b.Bic, b.Blz, b.City }.Any(v => v != null && v.Contains(search, StringComparison.OrdinalIgnoreCase)))
                && (interfaces == null || b.Interfaces.Any(interfaces.Contains))
                && (locations == null || locations.Contains(b.Location ?? "", StringComparer.OrdinalIgnoreCase))
                && (tppGroupIds == null || b.TppAuthenticationGroupId is { } tpp && tppGroupIds.Contains(tpp))
                && (bankGroupIds == null || b.BankGroupId is { } group && bankGroupIds.Contains(group)));
            var (items, paging) = Page(context, banks.OrderBy(b => b.Id), key => key switch
            {
                "id" => b => b.Id,
                "name" => b => b.Name,
                "blz" => b => b.Blz,
                "bic" => b => b.Bic,
                "popularity" => b => b.Popularity,
                _ => null,
            });
            return state.Ok(new PageableBankList(items.Select(b => b.ToModel(State.BaseUrl(context))).ToList(), paging));
        }));

        app.MapGet("/api/v2/banks/{id:long}", (HttpContext context, long id) => state.With(context, "user", grant =>
            state.Banks.FirstOrDefault(b => b.Id == id) is { } bank
                ? state.Ok(bank.ToModel(State.BaseUrl(context)))
                : state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"Bank {id} not found.")));

        // The images, drawn from the bank's colour and initials (and its name as text on the logo); no token needed.
        app.MapGet("/images/banks/{id:long}/{image}.svg", (long id, string image) =>
        {
            var bank = state.Banks.FirstOrDefault(b => b.Id == id);
            var svg = (bank, image) switch
            {
                (null, _) => null,
                (_, "icon") => $"<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"64\" height=\"64\" viewBox=\"0 0 64 64\"><circle cx=\"32\" cy=\"32\" r=\"32\" fill=\"{Xml(bank.Color)}\"/>"
                    + Letters(bank.Initials, 32, 20, 2) + "</svg>",
                (_, "logo") => $"<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"480\" height=\"96\" viewBox=\"0 0 480 96\"><rect width=\"480\" height=\"96\" rx=\"12\" fill=\"{Xml(bank.Color)}\"/>"
                    + Letters(bank.Initials, 48, 30, 3) + $"<text x=\"100\" y=\"55\" font-family=\"sans-serif\" font-size=\"18\" fill=\"#ffffff\">{Xml(bank.Name)}</text></svg>",
                _ => null,
            };
            return svg == null ? Results.NotFound() : Results.Content(svg, "image/svg+xml");
        });
    }

    static string Xml(string value) => System.Security.SecurityElement.Escape(value);

    /// <summary>
    /// Capital letters as strokes on an 8 by 12 grid, so that the initials show whether or not the renderer has fonts.
    /// </summary>
    static readonly Dictionary<char, string> Strokes = new()
    {
        ['A'] = "M0 12L4 0L8 12M1.5 7.5H6.5", ['B'] = "M0 12V0H5Q8 0 8 3Q8 6 5 6H0M5 6Q8 6 8 9Q8 12 5 12H0", ['C'] = "M8 2Q7 0 4 0Q0 0 0 6Q0 12 4 12Q7 12 8 10",
        ['D'] = "M0 0V12H4Q8 12 8 6Q8 0 4 0Z", ['E'] = "M8 0H0V12H8M0 6H6", ['F'] = "M8 0H0V12M0 6H6", ['G'] = "M8 2Q7 0 4 0Q0 0 0 6Q0 12 4 12Q8 12 8 7H5",
        ['H'] = "M0 0V12M8 0V12M0 6H8", ['I'] = "M4 0V12M2 0H6M2 12H6", ['J'] = "M8 0V9Q8 12 4 12Q0 12 0 9", ['K'] = "M0 0V12M8 0L0 7M3 5L8 12",
        ['L'] = "M0 0V12H8", ['M'] = "M0 12V0L4 8L8 0V12", ['N'] = "M0 12V0L8 12V0", ['O'] = "M4 0Q0 0 0 6Q0 12 4 12Q8 12 8 6Q8 0 4 0Z",
        ['P'] = "M0 12V0H5Q8 0 8 3Q8 6 5 6H0", ['Q'] = "M4 0Q0 0 0 6Q0 12 4 12Q8 12 8 6Q8 0 4 0ZM5 9L8 12", ['R'] = "M0 12V0H5Q8 0 8 3Q8 6 5 6H0M4 6L8 12",
        ['S'] = "M8 2Q7 0 4 0Q0 0 0 3Q0 6 4 6Q8 6 8 9Q8 12 4 12Q1 12 0 10", ['T'] = "M0 0H8M4 0V12", ['U'] = "M0 0V8Q0 12 4 12Q8 12 8 8V0",
        ['V'] = "M0 0L4 12L8 0", ['W'] = "M0 0L2 12L4 4L6 12L8 0", ['X'] = "M0 0L8 12M8 0L0 12", ['Y'] = "M0 0L4 6L8 0M4 6V12", ['Z'] = "M0 0H8L0 12H8",
    };

    /// <summary>
    /// The letters drawn in white, centred on x, their top at y, each 8 by 12 times the scale.
    /// </summary>
    static string Letters(string text, int x, int y, int scale)
    {
        var letters = text.ToUpperInvariant().Where(Strokes.ContainsKey).ToList();
        return $"<g transform=\"translate({x - (letters.Count * 12 - 4) * scale / 2} {y}) scale({scale})\" fill=\"none\" stroke=\"#ffffff\" stroke-width=\"1.6\" stroke-linecap=\"round\" stroke-linejoin=\"round\">"
            + string.Concat(letters.Select((c, i) => $"<path transform=\"translate({i * 12} 0)\" d=\"{Strokes[c]}\"/>")) + "</g>";
    }
}
