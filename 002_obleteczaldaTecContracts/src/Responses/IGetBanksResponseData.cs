/*
 * A list of banks with a nullable PagingDto.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetBanksResponseData
    {
        List<BankDto> Banks { get; set; }

        PagingDto? Paging { get; set; }
    }
}
