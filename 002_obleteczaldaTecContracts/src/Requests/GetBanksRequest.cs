/*
 * Holds optional bank search filters plus the paging fields that IPagingRequest requires.
 */
namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Searches banks; null filters are not sent.
/// </summary>
public class GetBanksRequest : AccessUserRequest, IPagingRequest
{
    public List<long>? Ids { get; set; }
    public string? Search { get; set; }
    /// <summary>
    /// Banking interfaces and locations are plain strings rather than the BankingInterface or
    /// CountryCode enums, so their values are not type-checked.
    /// </summary>
    public List<string>? SupportedBankingInterfaces { get; set; }
    public List<string>? Location { get; set; }
    public List<long>? TppAuthenticationGroupIds { get; set; }
    public List<long>? BankGroupIds { get; set; }
    public bool? IsTestBank { get; set; }
    public int? Page { get; set; }
    public int? PerPage { get; set; }
    public List<string>? Order { get; set; }
}
