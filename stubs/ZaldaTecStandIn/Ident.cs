// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves POST /ibanNameCheck (the KYC API).
using io.zaldatec.common.Client;
using io.zaldatec.kyc.Model;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ZaldaTecStandIn;

public sealed partial class State
{
    /// <summary>
    /// Checks a name against the holder of the account with that IBAN among those the stand-in holds:
    /// MTCH when equal, CMTC (with the holder's name) when equal but for case, spacing or word order,
    /// NMTC otherwise, NOAP for an IBAN it doesn't hold.
    /// </summary>
    public IbanNameCheckResult CheckIbanName(IbanNameCheckRequest check)
    {
        var account = Accounts.Values.FirstOrDefault(a => a.Iban == check.Iban.Replace(" ", "").ToUpperInvariant());
        if (account == null)
            return new IbanNameCheckResult(new Option<IbanNameCheckResultNameMatchEnum?>(IbanNameCheckResultNameMatchEnum.NOAP));
        if (check.Name == account.HolderName)
            return new IbanNameCheckResult(new Option<IbanNameCheckResultNameMatchEnum?>(IbanNameCheckResultNameMatchEnum.MTCH));
        static string Words(string name) => string.Join(' ', name.ToUpperInvariant().Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries).Order());
        return Words(check.Name) == Words(account.HolderName)
            ? new IbanNameCheckResult(new Option<IbanNameCheckResultNameMatchEnum?>(IbanNameCheckResultNameMatchEnum.CMTC), new Option<string>(account.HolderName))
            : new IbanNameCheckResult(new Option<IbanNameCheckResultNameMatchEnum?>(IbanNameCheckResultNameMatchEnum.NMTC));
    }
}

public static partial class StandIn
{
    /// <summary>
    /// The KYC API's IBAN/name check, for the default client.
    /// </summary>
    static void MapIdent(WebApplication app, State state)
    {
        app.MapPost("/ibanNameCheck", async (HttpContext context) =>
        {
            var body = await Body<IbanNameCheckCreateParams>(context, state);
            return state.With(context, "client", grant => state.Ok(new IbanNameCheckCreateResult(
                body.Checks.Select(c => new IbanNameCheckItem(c.CheckReference, state.CheckIbanName(c))).ToList(),
                body.CustomerReferenceOption), StatusCodes.Status201Created));
        });
    }
}
