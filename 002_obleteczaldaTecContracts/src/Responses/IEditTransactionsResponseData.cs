/*
 * Holds the long identifiers returned by a bulk transaction edit.
 */
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IEditTransactionsResponseData
    {
        List<long> Identifiers { get; set; }
    }
}
