namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Payment constraints of a bank interface; either block may be null.
/// </summary>
public class BankInterfacePaymentConstraintsDto
{
    public SepaMoneyTransferConstraintsDto? SepaMoneyTransfer { get; set; }
    public DomesticMoneyTransferConstraintsDto? DomesticMoneyTransfer { get; set; }
}
