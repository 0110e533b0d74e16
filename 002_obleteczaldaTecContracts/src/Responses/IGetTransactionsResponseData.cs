/*
 * A page of transactions plus three decimal figures. Paging here is non-nullable, unlike in the
 * other list responses.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetTransactionsResponseData
    {
        List<TransactionDto> Transactions { get; set; }

        PagingDto Paging { get; set; }

        decimal Income { get; set; }

        decimal Spending { get; set; }

        decimal Balance { get; set; }
    }
}
