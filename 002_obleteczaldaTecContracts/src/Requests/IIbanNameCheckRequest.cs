/*
 * A batch of IBAN name checks, with one optional CustomerReference for the request.
 */
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IIbanNameCheckRequest
    {
        List<IbanNameCheckRequestItem> Checks { get; set; }

        string? CustomerReference { get; set; } 
    }
}
