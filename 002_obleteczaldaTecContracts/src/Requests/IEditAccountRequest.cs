/*
 * Edits one account by AccountId, where a null name, type or IsNew leaves that field unset.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IEditAccountRequest
    {
        long AccountId { get; set; }

        string? AccountName { get; set; } 
        
        AccountType? AccountType { get; set; } 

        bool? IsNew{ get; set; } 
    }
}
