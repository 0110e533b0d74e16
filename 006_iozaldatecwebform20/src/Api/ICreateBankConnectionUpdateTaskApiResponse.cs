using System.Net.Http;

using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;
using io.zaldatec.web_form_20.Model;

namespace io.zaldatec.web_form_20.Api
{
    /// <summary>
    /// Represents an API response of type <see cref="Status.Created"/> (Bank Connection update task successfully started)
    /// </summary>
    public partial interface ICreateBankConnectionUpdateTaskApiResponse :

        IApiResponse,
        ICreated<io.zaldatec.web_form_20.Model.Task>,
        IBadRequest<io.zaldatec.web_form_20.Model.ValidationError>,
        IUnauthorized<io.zaldatec.web_form_20.Model.Error>,
        IForbidden<io.zaldatec.web_form_20.Model.Error>,
        INotFound<io.zaldatec.web_form_20.Model.Error>,
        IUnprocessableContent<io.zaldatec.web_form_20.Model.Error>,
        ILocked<io.zaldatec.web_form_20.Model.Error>,
        IInternalServerError<io.zaldatec.web_form_20.Model.Error>
    {
        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.Created"/> (Bank Connection update task successfully started)
        /// </summary>
        bool IsCreated { get; }

        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.BadRequest"/> (A validation problem occurred)
        /// </summary>
        bool IsBadRequest { get; }
        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.Unauthorized"/> (OAuth2 token provided is not valid)
        /// </summary>
        bool IsUnauthorized { get; }
        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.Forbidden"/> (invalid or insufficient scope within the token provided)
        /// </summary>
        bool IsForbidden { get; }
        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.NotFound"/> (The 'bankConnectionId' Query Parameter could not be resolved to a Bank Connection, or<br/>
        /// The 'credentialsSourceId' Query Parameter could not be resolved to a Form, Web Form or Task)
        /// </summary>
        bool IsNotFound { get; }
        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.UnprocessableContent"/> (Some validation error occurred)
        /// </summary>
        bool IsUnprocessableContent { get; }
        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.Locked"/> (Locked due to previous tasks within the same request context)
        /// </summary>
        bool IsLocked { get; }
        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.InternalServerError"/> (Internal server error)
        /// </summary>
        bool IsInternalServerError { get; }



    }
}
