/*
 * Declares the outcomes of a bank connection update, each with an Is flag. Success returns a
 * BankConnection, unauthorized returns BadCredentialsError, and every other error status,
 * including Locked, Not Implemented and status 510, returns ErrorMessage.
 */
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;

public interface IUpdateBankConnectionApiResponse :
    IApiResponse,
    IOk<BankConnection?>,
    IBadRequest<ErrorMessage?>,
    IUnauthorized<BadCredentialsError?>,
    IForbidden<ErrorMessage?>,
    INotFound<ErrorMessage?>,
    IUnprocessableContent<ErrorMessage?>,
    ILocked<ErrorMessage?>,
    IInternalServerError<ErrorMessage?>,
    INotImplemented<ErrorMessage?>,
    ICustomHttpStatusCode510<ErrorMessage?>
{
    bool IsOk { get; }
    bool IsBadRequest { get; }
    bool IsUnauthorized { get; }
    bool IsForbidden { get; }
    bool IsNotFound { get; }
    bool IsUnprocessableContent { get; }
    bool IsLocked { get; }
    bool IsInternalServerError { get; }
    bool IsNotImplemented { get; }
    bool IsCustomHttpStatusCode510 { get; }
}
