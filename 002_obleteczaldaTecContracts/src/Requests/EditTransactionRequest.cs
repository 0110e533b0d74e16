namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Edits one transaction; null fields stay unchanged.
/// </summary>
public class EditTransactionRequest : AccessUserRequest, IEditTransactionRequest
{
    public long Id { get; set; }
    public bool? IsNew { get; set; }
    public bool? IsPotentialDuplicate { get; set; }
    public long? CategoryId { get; set; }
    public bool? TrainCategorization { get; set; }
    public List<long>? LabelIds { get; set; }
}
