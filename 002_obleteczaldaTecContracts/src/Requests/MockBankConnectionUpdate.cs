using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Mock update of one bank connection.
/// </summary>
public class MockBankConnectionUpdate
{
    public long BankConnectionId { get; set; }
    public BankingInterface BankingInterface { get; set; }
    public bool? SimulateBankLoginError { get; set; }
    public List<MockAccountData>? MockAccountsData { get; set; }
}
