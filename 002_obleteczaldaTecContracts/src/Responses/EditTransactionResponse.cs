/*
 * Response for editing one transaction. Its payload, EditTransactionResponseData, implements both
 * the edit payload interface and ITransactionDto, so it can be passed to code expecting either. It
 * declares the same properties as GetTransactionResponseData but shares no base class, so a field
 * added to one is not picked up by the other. Data is null after construction and must be
 * assigned.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses;

public class EditTransactionResponse : ApiResponse<IEditTransactionResponseData>, IEditTransactionResponse
{
    public EditTransactionResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class EditTransactionResponseData : IEditTransactionResponseData, ITransactionDto
{
    /// <summary>
    /// AccountId and Id are non-nullable longs, so an unset value reads as 0.
    /// </summary>
    public long AccountId { get; set; }
    public decimal Amount   { get; set; }
    public DateOnly BankBookingDate   { get; set; }
    public string? BankTransactionCode   { get; set; }
    public string? BankTransactionCodeDescription   { get; set; }
    /// <summary>
    /// Category, Labels and Type are declared non-nullable but initialised to null!, so they stay
    /// null until the producer assigns them.
    /// </summary>
    public CategoryDto Category   { get; set; } = null!;
    public CertisTransactionDataDto? CertisData   { get; set; }
    public List<long>? Children   { get; set; }
    public decimal? CompensationAmount   { get; set; }
    public string? CounterpartAccountNumber   { get; set; }
    public string? CounterpartBankName   { get; set; }
    public string? CounterpartBic   { get; set; }
    public string? CounterpartBlz   { get; set; }
    public string? CounterpartCreditorId   { get; set; }
    public string? CounterpartCustomerReference   { get; set; }
    public string? CounterpartDebitorId   { get; set; }
    public string? CounterpartIban   { get; set; }
    public string? CounterpartMandateReference   { get; set; }
    public string? CounterpartName   { get; set; }
    public Currency? Currency   { get; set; }
    public string? DifferentCreditor   { get; set; }
    public string? DifferentDebitor   { get; set; }
    public string? EndToEndReference   { get; set; }
    public decimal? FeeAmount   { get; set; }
    public Currency? FeeCurrency   { get; set; }
    public DateOnly ZaldatecBookingDate   { get; set; }
    public long Id   { get; set; }
    public DateTime ImportDate { get; set; }
    public bool IsAdjustingEntry { get; set; }
    public bool IsNew { get; set; }
    public bool IsPotentialDuplicate { get; set; }
    public List<LabelDto> Labels { get; set; } = null!;
    /// <summary>
    /// OriginalAmount with OriginalCurrency and FeeAmount with FeeCurrency are optional pairs, each
    /// null when unset, whereas Amount is non-nullable and defaults to 0.
    /// </summary>
    public decimal? OriginalAmount { get; set; }
    public Currency? OriginalCurrency { get; set; }
    public long? ParentId { get; set; }
    public PaypalTransactionDataDto? PaypalData { get; set; }
    public string? Primanota { get; set; }
    public string? Purpose { get; set; }
    public string? SepaPurposeCode { get; set; }
    public string Type { get; set; } = null!;
    public string? TypeCodeSwift { get; set; }
    public string? TypeCodeZka { get; set; }
    /// <summary>
    /// ValueDate and both booking dates are DateOnly and carry no time, unlike ImportDate.
    /// </summary>
    public DateOnly ValueDate { get; set; }
}
