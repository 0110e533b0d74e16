/*
 * Describes the outcome of a categorization check: an OK body of CategorizationCheckResults or one
 * of four typed error statuses.
 */
namespace io.zaldatec.access.Api;

using io.zaldatec.access.Client;
using io.zaldatec.common.Client;
using io.zaldatec.access.Model;

/// <summary>
/// Unauthorized carries BadCredentialsError while the other errors carry ErrorMessage; there is no
/// forbidden status here.
/// </summary>
public interface ICheckCategorizationApiResponse : IApiResponse, IOk<CategorizationCheckResults>, IBadRequest<ErrorMessage>, IUnauthorized<BadCredentialsError>, IUnprocessableContent<ErrorMessage>, IInternalServerError<ErrorMessage>
{
    bool IsOk { get; }
    bool IsBadRequest { get; }
    bool IsUnauthorized { get; }
    bool IsUnprocessableContent { get; }
    bool IsInternalServerError { get; }
}
