/*
 * Flags the transfer kinds an account interface supports; each flag is a plain bool, so a value
 * that is never set reads as false.
 */
namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Payment capabilities of an account interface.
/// </summary>
public class AccountInterfacePaymentCapabilitiesDto
{
    public bool DomesticCollectiveMoneyTransfer { get; set; }
    public bool DomesticFutureMoneyTransfer { get; set; }
    public bool DomesticFutureCollectiveMoneyTransfer { get; set; }
    public bool DomesticMoneyTransfer { get; set; }
    public bool SepaFutureCollectiveMoneyTransfer { get; set; }
    public bool SepaFutureMoneyTransfer { get; set; }
    public bool SepaInstantMoneyTransfer { get; set; }
}
