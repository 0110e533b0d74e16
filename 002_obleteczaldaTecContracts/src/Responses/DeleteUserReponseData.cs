namespace obletec.zaldaTec.Contracts.Responses;

/// <summary>
/// Ids of the users that were and were not deleted.
/// </summary>
public class DeleteUserReponseData : IDeleteUserReponseData
{
    public List<string> DeletedUsers { get; set; } = null!;
    public List<string> NonDeletedUsers { get; set; } = null!;
}
