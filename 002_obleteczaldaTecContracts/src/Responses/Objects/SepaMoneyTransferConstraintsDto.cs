namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Constraints of a SEPA money transfer.
/// </summary>
public class SepaMoneyTransferConstraintsDto
{
    public SepaMoneyTransferMandatoryFieldsDto? MandatoryFields { get; set; }
    public bool? PurposeOrEndToEndId { get; set; }
    public int? MaxCollectiveOrders { get; set; }
    public int? MaxPurposeLength { get; set; }
}
