namespace obletec.zaldaTec.Contracts;

/// <summary>
/// The bank of a bank connection import, by id or search text. Kept out of Contracts.Requests so it does not clash with the web form ImportBankDetails.
/// </summary>
public class ImportBankDetails
{
    public long? Id { get; set; }
    public string? Search { get; set; }
}
