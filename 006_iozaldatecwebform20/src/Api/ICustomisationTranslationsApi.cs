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
    public partial interface ICustomisationTranslationsApi : IApi
    {
        /// <summary>
        /// An event instance containing the API's available hooks.<br/>
        /// To change an API's default behaviour in certain areas,<br/>
        /// the corresponding hook can be assigned its custom implementation.
        /// </summary>
        CustomisationTranslationsApiEvents Events { get; }






        /// <summary>
        /// Creates a Translation
        /// </summary>
        /// <remarks>Scope requested: CUSTOMIZE</remarks>
        Task<ICreateTranslationApiResponse> CreateTranslationAsync(CreateTranslationDetails createTranslationDetails, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="CreateTranslationAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<ICreateTranslationApiResponse> CreateTranslationOrDefaultAsync(CreateTranslationDetails createTranslationDetails, CancellationToken cancellationToken = default);





        /// <summary>
        /// Deletes a Translation<br/>
        /// </summary>
        /// <remarks>Scope requested: CUSTOMIZE</remarks>
        Task<IDeleteTranslationApiResponse> DeleteTranslationAsync(string id, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="DeleteTranslationAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<IDeleteTranslationApiResponse> DeleteTranslationOrDefaultAsync(string id, CancellationToken cancellationToken = default);





        /// <summary>
        /// View a Translation
        /// </summary>
        /// <remarks>Scope requested: CUSTOMIZE</remarks>
        Task<IGetTranslationApiResponse> GetTranslationAsync(string id, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="GetTranslationAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<IGetTranslationApiResponse> GetTranslationOrDefaultAsync(string id, CancellationToken cancellationToken = default);





        /// <summary>
        /// Finds all Translations
        /// </summary>
        /// <remarks>Scope requested: CUSTOMIZE</remarks>
        Task<IGetTranslationsApiResponse> GetTranslationsAsync(Option<int> page = default, Option<int> perPage = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="GetTranslationsAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<IGetTranslationsApiResponse> GetTranslationsOrDefaultAsync(Option<int> page = default, Option<int> perPage = default, CancellationToken cancellationToken = default);




    }
}
