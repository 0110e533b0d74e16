using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// The consent a bank connection interface holds.
/// </summary>
public class BankConsentDto
{
    public DateTime ExpiresAt { get; set; }
    public BankConsentStatus Status { get; set; }
    public bool? SupportsImportNewAccounts { get; set; }
}
