namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Constraints of a domestic money transfer.
/// </summary>
public class DomesticMoneyTransferConstraintsDto
{
    public DomesticMoneyTransferMandatoryFieldsDto? MandatoryFields { get; set; }
}
