namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Account information capabilities of a bank interface.
/// </summary>
public class BankInterfaceAisCapabilitiesDto
{
    public bool StandingOrdersDownload { get; set; }
    public bool PendingTransactionsDownload { get; set; }
}
