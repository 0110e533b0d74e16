/*
 * Bulk counterpart of IEditTransactionRequest, with the same editable fields and AccountIds and
 * Ids lists in place of a single Id.
 */
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IEditTransactionsRequest
    {
        List<long>? AccountIds { get; set; }

        long? CategoryId { get; set; }

        List<long>? Ids { get; set; }

        bool? IsNew { get; set; }

        bool? IsPotentialDuplicate { get; set; }

        List<long>? LabelIds { get; set; }

        bool? TrainCategorization { get; set; } 
    }
}
