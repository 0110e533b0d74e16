namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Mandatory fields of a domestic money transfer.
/// </summary>
public class DomesticMoneyTransferMandatoryFieldsDto
{
    public bool? EndToEndId { get; set; }
}
