/*
 * Wraps a single AccountDto returned for one account.
 */
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetAccountResponseData
    {
        AccountDto Account { get; set; }
    }
}
