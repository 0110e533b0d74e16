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
    public partial interface ICustomisationProfilesApi : IApi
    {
        /// <summary>
        /// An event instance containing the API's available hooks.<br/>
        /// To change an API's default behaviour in certain areas,<br/>
        /// the corresponding hook can be assigned its custom implementation.
        /// </summary>
        CustomisationProfilesApiEvents Events { get; }






        /// <summary>
        /// Creates a Profile
        /// </summary>
        /// <remarks>Scope requested: CUSTOMIZE</remarks>
        Task<ICreateProfileApiResponse> CreateProfileAsync(CreateProfileDetails createProfileDetails, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="CreateProfileAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<ICreateProfileApiResponse> CreateProfileOrDefaultAsync(CreateProfileDetails createProfileDetails, CancellationToken cancellationToken = default);





        /// <summary>
        /// Deletes a Profile<br/>
        /// </summary>
        /// <remarks>Scope requested: CUSTOMIZE</remarks>
        Task<IDeleteProfileApiResponse> DeleteProfileAsync(string id, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="DeleteProfileAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<IDeleteProfileApiResponse> DeleteProfileOrDefaultAsync(string id, CancellationToken cancellationToken = default);





        /// <summary>
        /// Updates or replaces a Profile
        /// </summary>
        /// <remarks>Scope requested: CUSTOMIZE</remarks>
        Task<IEditProfileApiResponse> EditProfileAsync(string id, EditProfileDetails editProfileDetails, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="EditProfileAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<IEditProfileApiResponse> EditProfileOrDefaultAsync(string id, EditProfileDetails editProfileDetails, CancellationToken cancellationToken = default);





        /// <summary>
        /// View a Profile
        /// </summary>
        /// <remarks>Scope requested: CUSTOMIZE</remarks>
        Task<IGetProfileApiResponse> GetProfileAsync(string id, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="GetProfileAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<IGetProfileApiResponse> GetProfileOrDefaultAsync(string id, CancellationToken cancellationToken = default);





        /// <summary>
        /// Finds all Profiles<br/>
        /// </summary>
        /// <remarks>Scope requested: CUSTOMIZE</remarks>
        Task<IGetProfilesApiResponse> GetProfilesAsync(Option<string> order = default, Option<int> page = default, Option<int> perPage = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="GetProfilesAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<IGetProfilesApiResponse> GetProfilesOrDefaultAsync(Option<string> order = default, Option<int> page = default, Option<int> perPage = default, CancellationToken cancellationToken = default);





    }
}
