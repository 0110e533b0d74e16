using System.Net.Http.Headers;
using System.Text.Json;

using io.zaldatec.common.Client;
using io.zaldatec.access.Model;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Represents a response of Api.SplitTransactionAsync
    /// </summary>
    public interface ISplitTransactionApiResponse : io.zaldatec.common.Client.IApiResponse, io.zaldatec.common.Client.IOk<Transaction>, io.zaldatec.common.Client.IBadRequest<ErrorMessage>, io.zaldatec.common.Client.IUnauthorized<BadCredentialsError>, io.zaldatec.common.Client.IForbidden<ErrorMessage>, io.zaldatec.common.Client.INotFound<ErrorMessage>, io.zaldatec.common.Client.IUnprocessableContent<ErrorMessage>, io.zaldatec.common.Client.IInternalServerError<ErrorMessage>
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
        /// Returns true if the response type is UnprocessableContent
        /// </summary>
        bool IsUnprocessableContent { get; }

        /// <summary>
        /// Returns true if the response type is InternalServerError
        /// </summary>
        bool IsInternalServerError { get; }
    }
}
