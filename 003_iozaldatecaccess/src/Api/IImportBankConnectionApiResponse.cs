using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;

/// <summary>
/// Import successful.
/// Non Successful response.
/// </summary>
public interface IImportBankConnectionApiResponse :
    IApiResponse,
    ICreated<BankConnection>,
    IBadRequest<ErrorMessage>,
    IUnauthorized<BadCredentialsError>,
    IForbidden<ErrorMessage>,
    IUnprocessableContent<ErrorMessage>,
    IInternalServerError<ErrorMessage>,
    INotImplemented<ErrorMessage>,
    ICustomHttpStatusCode510<ErrorMessage>
{
    /// <summary>
    /// Returns true if the response type is <see cref="Created"/>.
    /// </summary>
    public bool IsCreated { get; }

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
    /// Returns true if the response type is <see cref="UnprocessableContent"/>.
    /// </summary>
    public bool IsUnprocessableContent { get; }

    /// <summary>
    /// Returns true if the response type is <see cref="InternalServerError"/>.
    /// </summary>
    public bool IsInternalServerError { get; }

    /// <summary>
    /// Returns true if the response type is <see cref="NotImplemented"/>.
    /// </summary>
    public bool IsNotImplemented { get; }

    /// <summary>
    /// Returns true if the response type is <see cref="CustomHttpStatusCode510"/>.
    /// </summary>
    public bool IsCustomHttpStatusCode510 { get; }
}
