/*
 * Bulk account deletion response. Because Identifiers is required, its payload cannot be created
 * without setting that list.
 */
namespace obletec.zaldaTec.Contracts.Responses;

public class DeleteAllAccountsResponse : ApiResponse<IDeleteAllAccountsResponseData>, IDeleteAllAccountsResponse
{
    public DeleteAllAccountsResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class DeleteAllAccountsResponseData : IDeleteAllAccountsResponseData
{
    // Ids of deleted accounts
    public required List<long> Identifiers { get; set; } = null!;
}
