namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Mock data of one account in a mock bank connection update.
/// </summary>
public class MockAccountData
{
    public long AccountId { get; set; }
    public decimal AccountBalance { get; set; }
    public List<NewTransaction>? NewTransactions { get; set; }
}
