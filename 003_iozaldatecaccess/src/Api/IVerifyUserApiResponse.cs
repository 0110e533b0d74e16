/*
 * Declares the outcomes of verifying a user, with an Is flag per status. Errors carry
 * ErrorMessage, unauthorized carries BadCredentialsError, and there is no typed success body
 * because IOk is not inherited.
 */
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;

public interface IVerifyUserApiResponse :
    IApiResponse,
    IBadRequest<ErrorMessage?>,
    IUnauthorized<BadCredentialsError?>,
    IForbidden<ErrorMessage?>,
    INotFound<ErrorMessage?>,
    IUnprocessableContent<ErrorMessage?>,
    IInternalServerError<ErrorMessage?>
{
    bool IsOk { get; }
    bool IsBadRequest { get; }
    bool IsUnauthorized { get; }
    bool IsForbidden { get; }
    bool IsNotFound { get; }
    bool IsUnprocessableContent { get; }
    bool IsInternalServerError { get; }
}
