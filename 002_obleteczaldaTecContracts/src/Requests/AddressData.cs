using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Postal address of a payment recipient.
/// </summary>
public class AddressData
{
    public string? Street { get; set; }
    public string? HouseNumber { get; set; }
    public string? PostCode { get; set; }
    public string? City { get; set; }
    public CountryCode? Country { get; set; }
}
