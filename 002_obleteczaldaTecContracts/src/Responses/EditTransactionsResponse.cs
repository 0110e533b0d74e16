/*
 * Bulk transaction edit response. Its payload needs an Identifiers list at object creation,
 * because that property is marked required.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;
using System.Text.Json.Serialization;

namespace obletec.zaldaTec.Contracts.Responses;

public class EditTransactionsResponse : ApiResponse<IEditTransactionsResponseData>, IEditTransactionsResponse
{
    public EditTransactionsResponse(string xrequestId) : base(xrequestId)
    {
    }
}

public class EditTransactionsResponseData : IEditTransactionsResponseData
{
    // Ids of patched transactions
    public required List<long> Identifiers { get; set; } = null!;
}
