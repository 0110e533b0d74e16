/*
 * Gathers the bank and the options for a web form that imports a bank connection. Only Bank is
 * non-nullable, and every other option can stay null.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Opens a web form that imports a bank connection.
/// </summary>
public class GetWebFormBankUrlRequest : AccessUserRequest, IGetWebFormBankUrlRequest
{
    public ImportBankDetails Bank { get; set; } = null!;
    public string? BankConnectionName { get; set; }
    public bool? SkipBalancesDownload { get; set; }
    public bool? SkipPositionsDownload { get; set; }
    public bool? LoadOwnerData { get; set; }
    public int? MaxDaysForDownload { get; set; }
    public List<WebFormAccountType>? AccountTypes { get; set; }
    /// <summary>
    /// This uses AllowedInterfacesEnum, where XS2A is 1, not BankingInterface, where XS2A is 3, so
    /// the two cannot be converted by number.
    /// </summary>
    public List<AllowedInterfacesEnum>? AllowedInterfaces { get; set; }
    public Callbacks? Callbacks { get; set; }
    public string? ProfileId { get; set; }
    public string? RedirectUrl { get; set; }
    public bool? AllowTestBank { get; set; }
}
