/*
 * One transaction as a response returns it: the account, amounts and currencies, several dates,
 * counterpart details, category, labels and parent and child links, plus optional PayPal and
 * Certis data.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// One transaction of a transaction list, with the members of ITransactionDto.
/// </summary>
public class TransactionDto : ITransactionDto
{
    public long AccountId { get; set; }
    /// <summary>
    /// Amount is non-nullable while Currency may be null; OriginalAmount with OriginalCurrency, and
    /// FeeAmount with FeeCurrency, form their own optional pairs.
    /// </summary>
    public decimal Amount { get; set; }
    /// <summary>
    /// BankBookingDate, ZaldatecBookingDate and ValueDate are DateOnly, while ImportDate is a
    /// DateTime with a time part.
    /// </summary>
    public DateOnly BankBookingDate { get; set; }
    public string? BankTransactionCode { get; set; }
    public string? BankTransactionCodeDescription { get; set; }
    public CategoryDto Category { get; set; } = null!;
    public CertisTransactionDataDto? CertisData { get; set; }
    /// <summary>
    /// Children and ParentId hold long ids that link transactions; both may be null.
    /// </summary>
    public List<long>? Children { get; set; }
    public decimal? CompensationAmount { get; set; }
    public string? CounterpartAccountNumber { get; set; }
    public string? CounterpartBankName { get; set; }
    public string? CounterpartBic { get; set; }
    public string? CounterpartBlz { get; set; }
    public string? CounterpartCreditorId { get; set; }
    public string? CounterpartCustomerReference { get; set; }
    public string? CounterpartDebitorId { get; set; }
    public string? CounterpartIban { get; set; }
    public string? CounterpartMandateReference { get; set; }
    public string? CounterpartName { get; set; }
    public Currency? Currency { get; set; }
    public string? DifferentCreditor { get; set; }
    public string? DifferentDebitor { get; set; }
    public string? EndToEndReference { get; set; }
    public decimal? FeeAmount { get; set; }
    public Currency? FeeCurrency { get; set; }
    public DateOnly ZaldatecBookingDate { get; set; }
    public long Id { get; set; }
    public DateTime ImportDate { get; set; }
    public bool IsAdjustingEntry { get; set; }
    public bool IsNew { get; set; }
    public bool IsPotentialDuplicate { get; set; }
    /// <summary>
    /// LabelDto has only a constructor that takes an id and a name, so a serializer filling this
    /// list must be able to bind that constructor.
    /// </summary>
    public List<LabelDto> Labels { get; set; } = null!;
    public decimal? OriginalAmount { get; set; }
    public Currency? OriginalCurrency { get; set; }
    public long? ParentId { get; set; }
    public PaypalTransactionDataDto? PaypalData { get; set; }
    public string? Primanota { get; set; }
    public string? Purpose { get; set; }
    public string? SepaPurposeCode { get; set; }
    /// <summary>
    /// Type is a free string, not an enum like Currency, so its values are compared as text.
    /// </summary>
    public string Type { get; set; } = null!;
    public string? TypeCodeSwift { get; set; }
    public string? TypeCodeZka { get; set; }
    public DateOnly ValueDate { get; set; }
}
