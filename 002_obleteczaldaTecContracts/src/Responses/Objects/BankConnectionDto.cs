/*
 * Describes one bank connection: its bank, owners, interfaces, update and categorization status,
 * and a list of account ids.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// A bank connection of the user.
/// </summary>
public class BankConnectionDto
{
    public List<BankConnectionOwnerDto> Owners { get; set; } = null!;
    public BankConnectionUpdateStatusEnum UpdateStatus { get; set; }
    /// <summary>
    /// Holds only long ids, not AccountDto objects, so account details need their own lookup.
    /// </summary>
    public List<long> AccountIds { get; set; } = null!;
    public BankDto Bank { get; set; } = null!;
    public CategorizationStatus CategorizationStatus { get; set; }
    public long Id { get; set; }
    public DateTime ImportDate { get; set; }
    public List<BankConnectionInterfaceDto> Interfaces { get; set; } = null!;
    public string? Name { get; set; }
}
