namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Edits several transactions at once; null fields stay unchanged.
/// </summary>
public class EditTransactionsRequest : AccessUserRequest, IEditTransactionsRequest
{
    public List<long>? AccountIds { get; set; }
    public long? CategoryId { get; set; }
    public List<long>? Ids { get; set; }
    public bool? IsNew { get; set; }
    public bool? IsPotentialDuplicate { get; set; }
    public List<long>? LabelIds { get; set; }
    public bool? TrainCategorization { get; set; }
}
