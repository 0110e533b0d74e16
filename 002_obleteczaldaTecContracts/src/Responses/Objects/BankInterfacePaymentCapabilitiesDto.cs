/*
 * Flags the SEPA and domestic payment kinds a bank interface offers; it parallels
 * AccountInterfacePaymentCapabilitiesDto, but some flags are named differently, such as
 * FutureDated here against Future there.
 */
namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Payment capabilities of a bank interface.
/// </summary>
public class BankInterfacePaymentCapabilitiesDto
{
    public bool SepaDirectDebit { get; set; }
    public bool SepaMoneyTransfer { get; set; }
    public bool SepaInstantMoneyTransfer { get; set; }
    public bool SepaCollectiveMoneyTransfer { get; set; }
    public bool SepaFutureDatedMoneyTransfer { get; set; }
    public bool SepaStandingOrder { get; set; }
    public bool DomesticMoneyTransfer { get; set; }
    public bool DomesticCollectiveMoneyTransfer { get; set; }
    public bool DomesticFutureDatedMoneyTransfer { get; set; }
}
