/*
 * Describes a bank with its codes, place, test and beta flags, popularity, interfaces, images and
 * group; Name, Blz and Interfaces are non-nullable, while Bic and the images are optional.
 */
namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// A bank.
/// </summary>
public class BankDto
{
    public long Id { get; set; }
    public string Name { get; set; } = null!;
    public string? Bic { get; set; }
    public string Blz { get; set; } = null!;
    public string? City { get; set; }
    public string? Location { get; set; }
    public bool IsTestBank { get; set; }
    public int Popularity { get; set; }
    public List<BankInterfaceDto> Interfaces { get; set; } = null!;
    public bool IsBeta { get; set; }
    public BankImageDto? Logo { get; set; }
    public BankImageDto? Icon { get; set; }
    public BankGroupDto? BankGroup { get; set; }
}
