/*
 * Returns the list of long identifiers from a delete-all-accounts call.
 */
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IDeleteAllAccountsResponseData
    {
        List<long> Identifiers { get; set; }
    }
}
