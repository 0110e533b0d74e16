/*
 * Transaction listing response with paging and aggregate figures.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses;

public class GetTransactionsResponse : ApiResponse<IGetTransactionsResponseData>, IGetTransactionsResponse
{
    public GetTransactionsResponse(string xrequestId) : base(xrequestId)
    {
    }

    /// <summary>
    /// This constructor hands the payload to ApiResponse, so Data is set at construction instead of
    /// being left null.
    /// </summary>
    public GetTransactionsResponse(string xrequestId, GetTransactionsResponseData data) : base(xrequestId, data)
    {
    }
}

public class GetTransactionsResponseData : IGetTransactionsResponseData
{
    public List<TransactionDto> Transactions { get; set; } = null!;
    public PagingDto Paging { get; set; } = null!;
    /// <summary>
    /// Income, Spending and Balance are plain decimals that default to 0 when the producer does not
    /// set them.
    /// </summary>
    public decimal Income { get; set; }
    public decimal Spending { get; set; }
    public decimal Balance { get; set; }
}
