/*
 * Edits a single transaction by Id. Each other field is nullable, so null can mark that field as
 * not supplied.
 */
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IEditTransactionRequest
    {
        long Id { get; set; }

        bool? IsNew { get; set; } 
        
        bool? IsPotentialDuplicate { get; set; } 
        
        long? CategoryId { get; set; } 
        
        bool? TrainCategorization { get; set; } 
        
        List<long>? LabelIds { get; set; }
    }
}
