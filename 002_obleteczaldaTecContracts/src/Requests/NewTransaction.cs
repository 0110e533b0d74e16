/*
 * Describes one mock transaction. Amount is the only value that cannot be null; every other field
 * is nullable.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// A mock transaction added to a mock account; null fields are not sent.
/// </summary>
public class NewTransaction
{
    public decimal Amount { get; set; }
    /// <summary>
    /// Currency and OriginalCurrency are nullable, so an unset one stays null rather than
    /// defaulting to AED, the 0 member of Currency.
    /// </summary>
    public Currency? Currency { get; set; }
    public decimal? OriginalAmount { get; set; }
    public Currency? OriginalCurrency { get; set; }
    public string? Purpose { get; set; }
    public string? Counterpart { get; set; }
    public string? CounterpartIban { get; set; }
    public string? CounterpartBlz { get; set; }
    public string? CounterpartBic { get; set; }
    public string? CounterpartAccountNumber { get; set; }
    public DateOnly? BookingDate { get; set; }
    public DateOnly? ValueDate { get; set; }
    /// <summary>
    /// The type appears in three fields, TypeId as a number and Type and TypeCodeSwift as strings,
    /// and each one is set on its own.
    /// </summary>
    public int? TypeId { get; set; }
    public string? CounterpartMandateReference { get; set; }
    public string? CounterpartCreditorId { get; set; }
    public string? CounterpartCustomerReference { get; set; }
    public string? CounterpartDebitorId { get; set; }
    public string? Type { get; set; }
    public string? TypeCodeSwift { get; set; }
    public string? SepaPurposeCode { get; set; }
}
