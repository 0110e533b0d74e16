namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// The receiving account of a direct debit, by account id.
/// </summary>
public class DirectDebitWithAccountReceiver
{
    public long AccountId { get; set; }
}
