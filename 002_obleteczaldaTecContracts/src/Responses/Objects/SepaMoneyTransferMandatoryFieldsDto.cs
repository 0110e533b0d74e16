/*
 * Flags which SEPA transfer fields a bank requires; the flags are nullable bools, so null stays
 * distinct from false, and the address requirements nest in CounterpartAddress.
 */
namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Mandatory fields of a SEPA money transfer.
/// </summary>
public class SepaMoneyTransferMandatoryFieldsDto
{
    public bool? Purpose { get; set; }
    public bool? CounterpartName { get; set; }
    public bool? CounterpartBic { get; set; }
    public bool? CounterpartBankName { get; set; }
    public SepaMoneyTransferCounterpartAddressMandatoryFieldsDto? CounterpartAddress { get; set; }
    public bool? EndToEndId { get; set; }
}
