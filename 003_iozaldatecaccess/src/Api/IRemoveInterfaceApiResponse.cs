using System.Net.Http.Headers;
using System.Text.Json;

using io.zaldatec.common.Client;
using io.zaldatec.access.Model;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a response of Api.RemoveInterfaceAsync
    /// </summary>
    public interface IRemoveInterfaceApiResponse : io.zaldatec.common.Client.IApiResponse, io.zaldatec.common.Client.IBadRequest<ErrorMessage>, io.zaldatec.common.Client.IUnauthorized<BadCredentialsError>, io.zaldatec.common.Client.IForbidden<ErrorMessage>, io.zaldatec.common.Client.INotFound<ErrorMessage>, io.zaldatec.common.Client.ILocked<ErrorMessage>, io.zaldatec.common.Client.IInternalServerError<ErrorMessage>
    {
        /// <summary>
        /// Returns true if the response type is Ok
        /// </summary>
        bool IsOk { get; }
        /// <summary>
        /// Returns true if the response type is BadRequest
        /// </summary>
        bool IsBadRequest { get; }

        /// <summary>
        /// Returns true if the response type is Unauthorized
        /// </summary>
        bool IsUnauthorized { get; }

        /// <summary>
        /// Returns true if the response type is Forbidden
        /// </summary>
        bool IsForbidden { get; }

        /// <summary>
        /// Returns true if the response type is NotFound
        /// </summary>
        bool IsNotFound { get; }

        /// <summary>
        /// Returns true if the response type is Locked
        /// </summary>
        bool IsLocked { get; }

        /// <summary>
        /// Returns true if the response type is InternalServerError
        /// </summary>
        bool IsInternalServerError { get; }
    }
}
