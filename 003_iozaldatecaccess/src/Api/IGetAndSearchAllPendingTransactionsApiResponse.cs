using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;

/// <summary>
/// The response of GetAndSearchAllPendingTransactions.
/// </summary>
public interface IGetAndSearchAllPendingTransactionsApiResponse :
    IApiResponse,
    IOk<PageablePendingTransactionResources>,
    IBadRequest<ErrorMessage>,
    IUnauthorized<BadCredentialsError>,
    IForbidden<ErrorMessage>,
    IInternalServerError<ErrorMessage>
{
    /// <summary>
    /// Returns true if the response type is <see cref="Ok"/>.
    /// </summary>
    public bool IsOk { get; }

    /// <summary>
    /// Returns true if the response type is <see cref="BadRequest"/>.
    /// </summary>
    public bool IsBadRequest { get; }

    /// <summary>
    /// Returns true if the response type is <see cref="Unauthorized"/>.
    /// </summary>
    public bool IsUnauthorized { get; }

    /// <summary>
    /// Returns true if the response type is <see cref="Forbidden"/>.
    /// </summary>
    public bool IsForbidden { get; }

    /// <summary>
    /// Returns true if the response type is <see cref="InternalServerError"/>.
    /// </summary>
    public bool IsInternalServerError { get; }
}
