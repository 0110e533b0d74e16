/*
 * Declares the outcomes of a categorization trigger, with one Is flag per status. Error statuses
 * carry ErrorMessage, unauthorized carries BadCredentialsError, and success has no typed body
 * because IOk is not inherited.
 */
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;

public interface ITriggerCategorizationApiResponse :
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
