/*
 * Wraps a single BankConnectionDto.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetBankConnectionResponseData
    {
        BankConnectionDto BankConnection { get; set; }
    }
}
