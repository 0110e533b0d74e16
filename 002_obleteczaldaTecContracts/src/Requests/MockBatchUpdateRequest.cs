namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Sends mock bank data with the user's token.
/// </summary>
public class MockBatchUpdateRequest : AccessUserRequest, IMockBatchUpdateRequest
{
    public List<MockBankConnectionUpdate>? MockBankConnectionUpdates { get; set; }
    public bool? TriggerNotifications { get; set; }
}
