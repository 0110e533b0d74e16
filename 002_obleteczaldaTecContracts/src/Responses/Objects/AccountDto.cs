/*
 * Holds one bank account from a response: its ids and links, type and flags, and optional holder,
 * currency and money figures.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// A bank account of the user.
/// </summary>
public class AccountDto
{
    public long Id { get; set; }
    public DateTime ImportDate { get; set; }
    /// <summary>
    /// Refers to a connection by a long id, the same type as BankConnectionDto.Id.
    /// </summary>
    public long BankConnectionId { get; set; }
    public string AccountNumber { get; set; } = null!;
    public AccountType AccountType { get; set; }
    public bool IsNew { get; set; }
    public List<AccountInterfaceDto> Interfaces { get; set; } = null!;
    public bool IsSeized { get; set; }
    public string? AccountName { get; set; }
    public string? Iban { get; set; }
    public string? SubAccountNumber { get; set; }
    public string? AccountHolderName { get; set; }
    public string? AccountHolderId { get; set; }
    public string? AccountCurrency { get; set; }
    /// <summary>
    /// The money values are nullable decimals, so a missing figure reads as null rather than zero.
    /// </summary>
    public decimal? Balance { get; set; }
    public decimal? Overdraft { get; set; }
    public decimal? OverdraftLimit { get; set; }
    public decimal? AvailableFunds { get; set; }
}
