/*
 * Paging options of page number, page size and a list of order strings, all of them nullable.
 */
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IPagingRequest
    {
        int? Page { get; set; }

        int? PerPage { get; set; }

        List<string>? Order { get; set; }
    }
}
