/*
 * Wraps the AccountDto list for an accounts query, with no paging field.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetAccountsResponseData
    {
        List<AccountDto> Accounts { get; set; }
    }
}
