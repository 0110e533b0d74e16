/*
 * Holds one payment's id, bank id, type, status, total amount, order count and instant flag, plus
 * an optional account, IBAN, bank message, dates and message id. ToString lists the fields in its
 * own order rather than declaration order, under the header Payment.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

public class PaymentDto : IPaymentDto
{
    public long Id { get; set; }

    public PaymentType Type { get; set; }

    public V2OrderInitiationStatus StatusV2 { get; set; }

    public decimal Amount { get; set; }

    public int OrderCount { get; set; }

    public bool InstantPayment { get; set; }

    public long BankId { get; set; }

    /// <summary>
    /// AccountId is nullable, so a payment without an account id prints nothing after the label.
    /// </summary>
    public long? AccountId { get; set; }

    public string? Iban { get; set; }

    public string? BankMessage { get; set; }

    /// <summary>
    /// RequestDate and ExecutionDate carry a time of day, while InstructedExecutionDate holds a
    /// date only.
    /// </summary>
    public DateTime? RequestDate { get; set; }

    public DateTime? ExecutionDate { get; set; }

    public DateOnly? InstructedExecutionDate { get; set; }

    public string? MsgId { get; set; }

    /// <summary>
    /// Amount and the dates use the current culture, so 1234.5 may print as 1234.5 or as 1234,5
    /// depending on the machine. Null optionals leave their label empty.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class Payment {\n");
        sb.Append("  Id: ").Append(Id).Append('\n');
        sb.Append("  BankId: ").Append(BankId).Append('\n');
        sb.Append("  Type: ").Append(Type).Append('\n');
        sb.Append("  Amount: ").Append(Amount).Append('\n');
        sb.Append("  OrderCount: ").Append(OrderCount).Append('\n');
        sb.Append("  InstantPayment: ").Append(InstantPayment).Append('\n');
        sb.Append("  StatusV2: ").Append(StatusV2).Append('\n');
        sb.Append("  AccountId: ").Append(AccountId).Append('\n');
        sb.Append("  Iban: ").Append(Iban).Append('\n');
        sb.Append("  BankMessage: ").Append(BankMessage).Append('\n');
        sb.Append("  RequestDate: ").Append(RequestDate).Append('\n');
        sb.Append("  ExecutionDate: ").Append(ExecutionDate).Append('\n');
        sb.Append("  InstructedExecutionDate: ").Append(InstructedExecutionDate).Append('\n');
        sb.Append("  MsgId: ").Append(MsgId).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }
}
