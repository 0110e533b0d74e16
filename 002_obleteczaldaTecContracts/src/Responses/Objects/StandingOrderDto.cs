/*
 * Holds a standing order's currency, frequency, status, ids, amount and start date, plus an
 * optional account, IBAN, end date, execution day, request dates and bank message. ToString prints
 * these for logs under the header StandingOrder.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

public class StandingOrderDto
{
    public Currency Currency { get; set; }

    public FrequencyEnum Frequency { get; set; }

    public V2OrderInitiationStatus Status { get; set; }

    public long Id { get; set; }

    public long BankId { get; set; }

    public decimal Amount { get; set; }

    /// <summary>
    /// StartDate is not nullable, so when unset it holds the minimum DateOnly value; EndDate,
    /// unlike StartDate, can be null.
    /// </summary>
    public DateOnly StartDate { get; set; }

    public long? AccountId { get; set; }

    public string? Iban { get; set; }

    public DateOnly? EndDate { get; set; }

    /// <summary>
    /// DayOfExecution has no range check here.
    /// </summary>
    public int? DayOfExecution { get; set; }

    public DateTime? RequestDate { get; set; }

    public DateTime? RequestCompletionDate { get; set; }

    public string? BankMessage { get; set; }

    /// <summary>
    /// The order differs from the declarations: ids, amount and currency come first, and null
    /// optionals print an empty value.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class StandingOrder {\n");
        sb.Append("  Id: ").Append(Id).Append('\n');
        sb.Append("  BankId: ").Append(BankId).Append('\n');
        sb.Append("  Amount: ").Append(Amount).Append('\n');
        sb.Append("  Currency: ").Append(Currency).Append('\n');
        sb.Append("  StartDate: ").Append(StartDate).Append('\n');
        sb.Append("  Frequency: ").Append(Frequency).Append('\n');
        sb.Append("  Status: ").Append(Status).Append('\n');
        sb.Append("  AccountId: ").Append(AccountId).Append('\n');
        sb.Append("  Iban: ").Append(Iban).Append('\n');
        sb.Append("  EndDate: ").Append(EndDate).Append('\n');
        sb.Append("  DayOfExecution: ").Append(DayOfExecution).Append('\n');
        sb.Append("  RequestDate: ").Append(RequestDate).Append('\n');
        sb.Append("  RequestCompletionDate: ").Append(RequestCompletionDate).Append('\n');
        sb.Append("  BankMessage: ").Append(BankMessage).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }
}
