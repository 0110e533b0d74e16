using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;
using io.zaldatec.web_form_20.Model;

namespace io.zaldatec.web_form_20.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface IWebFormsApi : IApi
    {
        /// <summary>
        /// An event instance containing the API's available hooks.<br/>
        /// To change an API's default behaviour in certain areas,<br/>
        /// the corresponding hook can be assigned its custom implementation.
        /// </summary>
        WebFormsApiEvents Events { get; }






        /// <summary>
        /// Cancels a not-yet-completed WebForm<br/>
        /// Canceled WebForms can be finalized with "GET Web Form by ID" like every other non-canceled WebForm.<br/>
        /// There is no event triggered for this API method.
        /// </summary>
        /// <remarks>Scope requested: MANAGE_WEB_FORMS</remarks>
        Task<ICancelWebFormApiResponse> CancelWebFormAsync(string id, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="CancelWebFormAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<ICancelWebFormApiResponse> CancelWebFormOrDefaultAsync(string id, CancellationToken cancellationToken = default);





        /// <summary>
        /// Permanently deletes a Web Form<br/>
        /// The Web Form will be deleted regardless of the outcome.
        /// </summary>
        /// <remarks>Scope requested: MANAGE_WEB_FORMS</remarks>
        Task<IDeleteWebFormApiResponse> DeleteWebFormAsync(string id, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="DeleteWebFormAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<IDeleteWebFormApiResponse> DeleteWebFormOrDefaultAsync(string id, CancellationToken cancellationToken = default);





        /// <summary>
        /// Gets a Web Form by ID<br/>
        /// Once the Web Form has finalized (either by success, error, or cancellation, or by timeout), or<br/>
        /// the payload has been returned for the first time, it will be deleted, and will no longer be<br/>
        /// retrievable.
        /// </summary>
        /// <remarks>Scope requested: MANAGE_WEB_FORMS</remarks>
        Task<IGetWebFormApiResponse> GetWebFormAsync(string id, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="GetWebFormAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<IGetWebFormApiResponse> GetWebFormOrDefaultAsync(string id, CancellationToken cancellationToken = default);





        /// <summary>
        /// Find all Web Forms<br/>
        /// Once a Web Form has finalized (either by success, error, or cancellation, or by timeout), or<br/>
        /// the payload has been returned for the first time, it will be deleted, and will no longer be<br/>
        /// retrievable.
        /// </summary>
        /// <remarks>Scope requested: MANAGE_WEB_FORMS</remarks>
        Task<IGetWebFormsApiResponse> GetWebFormsAsync(Option<string> order = default, Option<int> page = default, Option<int> perPage = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="GetWebFormsAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<IGetWebFormsApiResponse> GetWebFormsOrDefaultAsync(Option<string> order = default, Option<int> page = default, Option<int> perPage = default, CancellationToken cancellationToken = default);




    }
}
