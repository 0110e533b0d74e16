#nullable enable

using System.Net;
using System.Net.Http;
using System.Text.Json.Serialization;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// A DeleteTransaction interface response
    /// </summary>
    public interface IDeleteTransactionApiResponse : io.zaldatec.common.Client.IApiResponse, io.zaldatec.common.Client.IBadRequest<io.zaldatec.access.Model.ErrorMessage>, io.zaldatec.common.Client.IUnauthorized<io.zaldatec.access.Model.BadCredentialsError>, io.zaldatec.common.Client.IForbidden<io.zaldatec.access.Model.ErrorMessage>, io.zaldatec.common.Client.INotFound<io.zaldatec.access.Model.ErrorMessage>, io.zaldatec.common.Client.IUnprocessableContent<io.zaldatec.access.Model.ErrorMessage>, io.zaldatec.common.Client.IInternalServerError<io.zaldatec.access.Model.ErrorMessage>
    {
        /// <summary>
        /// Returns true if the response is <see cref="System.Net.HttpStatusCode.OK"/>
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Returns true if the response is <see cref="System.Net.HttpStatusCode.BadRequest"/>
        /// </summary>
        bool IsBadRequest { get; }

        /// <summary>
        /// Returns true if the response is <see cref="System.Net.HttpStatusCode.Unauthorized"/>
        /// </summary>
        bool IsUnauthorized { get; }

        /// <summary>
        /// Returns true if the response is <see cref="System.Net.HttpStatusCode.Forbidden"/>
        /// </summary>
        bool IsForbidden { get; }

        /// <summary>
        /// Returns true if the response is <see cref="System.Net.HttpStatusCode.NotFound"/>
        /// </summary>
        bool IsNotFound { get; }

        /// <summary>
        /// Returns true if the response is <see cref="System.Net.HttpStatusCode.UnprocessableEntity"/>
        /// </summary>
        bool IsUnprocessableContent { get; }

        /// <summary>
        /// Returns true if the response is <see cref="System.Net.HttpStatusCode.InternalServerError"/>
        /// </summary>
        bool IsInternalServerError { get; }

    }
}
