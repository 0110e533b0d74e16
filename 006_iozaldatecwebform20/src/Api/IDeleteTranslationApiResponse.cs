using System.Net.Http;

using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;
using io.zaldatec.web_form_20.Model;

namespace io.zaldatec.web_form_20.Api
{
    /// <summary>
    /// Represents an API response of type <see cref="Status.OK"/> (Translation successfully deleted)
    /// </summary>
    public partial interface IDeleteTranslationApiResponse :

        IApiResponse,
        IUnauthorized<io.zaldatec.web_form_20.Model.Error>,
        IForbidden<io.zaldatec.web_form_20.Model.Error>,
        INotFound<io.zaldatec.web_form_20.Model.Error>
    {
        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.OK"/> (Translation successfully deleted)
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.Unauthorized"/> (OAuth2 token provided is not valid)
        /// </summary>
        bool IsUnauthorized { get; }
        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.Forbidden"/> (invalid or insufficient scope within the token provided)
        /// </summary>
        bool IsForbidden { get; }
        /// <summary>
        /// <see cref="true"/> if the response status is <see cref="Status.NotFound"/> (Translation not found)
        /// </summary>
        bool IsNotFound { get; }



    }
}
