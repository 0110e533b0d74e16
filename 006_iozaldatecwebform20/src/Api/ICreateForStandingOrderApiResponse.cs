using System.Net.Http;

using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;
using io.zaldatec.web_form_20.Model;

namespace io.zaldatec.web_form_20.Api
{
    /// <summary>
    /// Represents an API response of type <see cref="Status.Created"/> (Web Form successfully created)
    /// </summary>
    public partial interface ICreateForStandingOrderApiResponse :

        IApiResponse,
        ICreated<io.zaldatec.web_form_20.Model.WebForm>,
        IBadRequest<io.zaldatec.web_form_20.Model.ValidationError>,
        IUnauthorized<io.zaldatec.web_form_20.Model.Error>,
        IForbidden<io.zaldatec.web_form_20.Model.Error>,
        INotFound<io.zaldatec.web_form_20.Model.Error>,
        IUnprocessableContent<io.zaldatec.web_form_20.Model.Error>,
        IInternalServerError<io.zaldatec.web_form_20.Model.Error>
    {
        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.Created"/> (Web Form successfully created)
        /// </summary>
        bool IsCreated { get; }

        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.BadRequest"/> (Validation error. Input is not valid)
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
        /// <see cref="true"/> if the response status is <see cref="Status.NotFound"/> (Some resource could not be found)
        /// </summary>
        bool IsNotFound { get; }
        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.UnprocessableContent"/> (Some validation error occurred)
        /// </summary>
        bool IsUnprocessableContent { get; }
        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.InternalServerError"/> (Internal Server Error)
        /// </summary>
        bool IsInternalServerError { get; }



    }
}
