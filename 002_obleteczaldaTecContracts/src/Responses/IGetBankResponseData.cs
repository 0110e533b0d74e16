/*
 * Wraps one BankDto.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetBankResponseData
    {
        BankDto Bank {  get; set; }
    }
}
