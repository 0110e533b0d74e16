namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Sender of a payment, by the id of a linked account.
/// </summary>
public class PaymentWithAccountSender
{
    public long AccountId { get; set; }
}
