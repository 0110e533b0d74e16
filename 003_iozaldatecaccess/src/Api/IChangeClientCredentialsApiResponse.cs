/*
 * Describes the outcome of a client-credentials change as status flags, with a typed body for each
 * error status.
 */
namespace io.zaldatec.access.Api;

using io.zaldatec.access.Client;
using io.zaldatec.common.Client;
using io.zaldatec.access.Model;

/// <summary>
/// No IOk&lt;T&gt; is listed among the bases, so an OK outcome exposes no typed body through this
/// interface.
/// </summary>
public interface IChangeClientCredentialsApiResponse : IApiResponse, IBadRequest<ErrorMessage>, IUnauthorized<BadCredentialsError>, IForbidden<ErrorMessage>, IUnprocessableContent<ErrorMessage>, IInternalServerError<ErrorMessage>
{
    bool IsOk { get; }
    bool IsBadRequest { get; }
    bool IsUnauthorized { get; }
    bool IsForbidden { get; }
    bool IsUnprocessableContent { get; }
    bool IsInternalServerError { get; }
}
