/*
 * Describes one way of reaching a bank: its login fields, properties, health, AIS and PIS support
 * with their capabilities, supported account types, and optional payment constraints and
 * communication times.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// An interface through which a bank can be reached.
/// </summary>
public class BankInterfaceDto
{
    public BankingInterface BankingInterface { get; set; }
    public List<BankInterfaceLoginFieldDto> LoginCredentials { get; set; } = null!;
    public List<BankInterfaceProperty> Properties { get; set; } = null!;
    public int Health { get; set; }
    public bool IsAisSupported { get; set; }
    public bool IsPisSupported { get; set; }
    /// <summary>
    /// Nothing in the type ties these nullable blocks to IsAisSupported or IsPisSupported, so check
    /// them for null before reading their flags.
    /// </summary>
    public BankInterfaceAisCapabilitiesDto? AisCapabilities { get; set; }
    public BankInterfacePaymentCapabilitiesDto? PaymentCapabilities { get; set; }
    public List<AccountType> AisAccountTypes { get; set; } = null!;
    public TppAuthenticationGroupDto? TppAuthenticationGroup { get; set; }
    public string? LoginHint { get; set; }
    public DateTime? LastCommunicationAttempt { get; set; }
    public DateTime? LastSuccessfulCommunication { get; set; }
    public BankInterfacePaymentConstraintsDto? PaymentConstraints { get; set; }
}
