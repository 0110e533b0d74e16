namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Mandatory counterpart address fields of a SEPA money transfer.
/// </summary>
public class SepaMoneyTransferCounterpartAddressMandatoryFieldsDto
{
    public bool? Street { get; set; }
    public bool? HouseNumber { get; set; }
    public bool? PostCode { get; set; }
    public bool? City { get; set; }
    public bool? Country { get; set; }
}
