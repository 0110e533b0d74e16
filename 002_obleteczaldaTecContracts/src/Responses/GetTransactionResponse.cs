/*
 * Response for reading one transaction. GetTransactionResponseData implements both
 * IGetTransactionResponseData and ITransactionDto and declares the same properties as
 * EditTransactionResponseData. The two share no base class, so a field added to one is not picked
 * up by the other. The constructor leaves Data null until the payload is assigned.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses;

public class GetTransactionResponse : ApiResponse<IGetTransactionResponseData>, IGetTransactionResponse
{
    public GetTransactionResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class GetTransactionResponseData : IGetTransactionResponseData, ITransactionDto
{
    /// <summary>
    /// AccountId and Id are non-nullable longs, so an unset value reads as 0 rather than null.
    /// </summary>
    public long AccountId { get; set; }
    public decimal Amount   { get; set; }
    public DateOnly BankBookingDate   { get; set; }
    public string? BankTransactionCode   { get; set; }
    public string? BankTransactionCodeDescription   { get; set; }
    /// <summary>
    /// Category, Labels and Type are non-nullable but initialised to null!, so they remain null
    /// until the producer assigns them.
    /// </summary>
    public CategoryDto Category   { get; set; } = null!;
    public CertisTransactionDataDto? CertisData   { get; set; }
    /// <summary>
    /// Children is a nullable list of ids and ParentId a nullable single id, and both are null when
    /// unset.
    /// </summary>
    public List<long>? Children   { get; set; }
    public decimal? CompensationAmount   { get; set; }
    public string? CounterpartAccountNumber  { get; set; }
    public string? CounterpartBankName   { get; set; }
    public string? CounterpartBic   { get; set; }
    public string? CounterpartBlz   { get; set; }
    public string? CounterpartCreditorId   { get; set; }
    public string? CounterpartCustomerReference   { get; set; }
    public string? CounterpartDebitorId   { get; set; }
    public string? CounterpartIban { get; set; }
    public string? CounterpartMandateReference { get; set; }
    public string? CounterpartName { get; set; }
    public Currency? Currency   { get; set; }
    public string? DifferentCreditor { get; set; }
    public string? DifferentDebitor { get; set; }
    public string? EndToEndReference { get; set; }
    /// <summary>
    /// FeeAmount with FeeCurrency and OriginalAmount with OriginalCurrency are optional pairs,
    /// whereas Amount is non-nullable and defaults to 0.
    /// </summary>
    public decimal? FeeAmount { get; set; }
    public Currency? FeeCurrency { get; set; }
    public DateOnly ZaldatecBookingDate { get; set; }
    public long Id   { get; set; }
    /// <summary>
    /// ImportDate is a DateTime, while BankBookingDate, ZaldatecBookingDate and ValueDate are
    /// DateOnly.
    /// </summary>
    public DateTime ImportDate   { get; set; }
    public bool IsAdjustingEntry   { get; set; }
    public bool IsNew { get; set; }
    public bool IsPotentialDuplicate { get; set; }
    public List<LabelDto> Labels   { get; set; } = null!;
    public decimal? OriginalAmount   { get; set; }
    public Currency? OriginalCurrency   { get; set; }
    public long? ParentId   { get; set; }
    public PaypalTransactionDataDto? PaypalData { get; set; }
    public string? Primanota   { get; set; }
    public string? Purpose   { get; set; }
    public string? SepaPurposeCode   { get; set; }
    /// <summary>
    /// Type is a plain string rather than an enum, unlike the Currency fields.
    /// </summary>
    public string Type   { get; set; } = null!;
    public string? TypeCodeSwift   { get; set; }
    public string? TypeCodeZka { get; set; }
    public DateOnly ValueDate { get; set; }
}
