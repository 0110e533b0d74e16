using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;

/// <summary>
/// Successful response.
/// Non Successful response.
/// </summary>
public interface IGetTokenApiResponse :
    IApiResponse,
    IOk<AccessToken>,
    IBadRequest<ErrorMessage>,
    IUnauthorized<BadCredentialsError>,
    IForbidden<ErrorMessage>,
    ILocked<ErrorMessage>,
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
    /// Returns true if the response type is <see cref="Locked"/>.
    /// </summary>
    public bool IsLocked { get; }

    /// <summary>
    /// Returns true if the response type is <see cref="InternalServerError"/>.
    /// </summary>
    public bool IsInternalServerError { get; }
}
