/*
 * Per-item IBAN name check results plus a CustomerReference, which is non-nullable here though
 * optional in the request.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IIbanNameCheckResponseData
    {
        List<IbanNameCheckItemDto> CheckResults { get; set; } 
        
        string CustomerReference { get; set; }
    }
}
