using io.zaldatec.common.Client;
using System;


namespace io.zaldatec.web_form_20.Api
{
    /// <summary>
    /// Defines CustomisationProfilesApiEvents
    /// </summary>
    public class CustomisationProfilesApiEvents
    {
        /// <summary>
        /// The event triggered on a call to CreateProfile.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCreateProfile;

        /// <summary>
        /// Triggers the <see cref="OnCreateProfile"/> event.
        /// </summary>
        /// <param name="apiResponse">The API response of type <see cref="CustomisationProfilesApi.CreateProfileApiResponse"/>.</param>
        internal void ExecuteOnCreateProfile(CustomisationProfilesApi.CreateProfileApiResponse apiResponse)
        {
            // The null-conditional invoke reads the delegate once, so a handler unsubscribing on
            // another thread between check and call cannot cause a NullReferenceException; with no
            // subscribers nothing is raised and the response is dropped silently.
            OnCreateProfile?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// The event triggered on an exception during a call to CreateProfile.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorCreateProfile;

        /// <summary>
        /// Triggers the <see cref="OnErrorCreateProfile"/> event.
        /// </summary>
        /// <param name="exception">The thrown exception.</param>
        internal void ExecuteOnErrorCreateProfile(Exception exception)
        {
            // Handlers run synchronously on the thread that reports the failure, so an exception
            // thrown by a handler propagates back into that caller rather than being caught here.
            OnErrorCreateProfile?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// The event triggered on a call to DeleteProfile.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDeleteProfile;

        /// <summary>
        /// Triggers the <see cref="OnDeleteProfile"/> event.
        /// </summary>
        /// <param name="apiResponse">The API response of type <see cref="CustomisationProfilesApi.DeleteProfileApiResponse"/>.</param>
        internal void ExecuteOnDeleteProfile(CustomisationProfilesApi.DeleteProfileApiResponse apiResponse)
        {
            // A new ApiResponseEventArgs is built on every raise, even though every subscriber
            // receives the same instance; handlers that mutate it affect later handlers in the
            // invocation list.
            OnDeleteProfile?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// The event triggered on an exception during a call to DeleteProfile.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorDeleteProfile;

        /// <summary>
        /// Triggers the <see cref="OnErrorDeleteProfile"/> event.
        /// </summary>
        /// <param name="exception">The thrown exception.</param>
        internal void ExecuteOnErrorDeleteProfile(Exception exception)
        {
            // Subscribers are invoked in subscription order, and if one throws, the remaining
            // handlers for this raise are skipped.
            OnErrorDeleteProfile?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// The event triggered on a call to EditProfile.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnEditProfile;

        /// <summary>
        /// Triggers the <see cref="OnEditProfile"/> event.
        /// </summary>
        /// <param name="apiResponse">The API response of type <see cref="CustomisationProfilesApi.EditProfileApiResponse"/>.</param>
        internal void ExecuteOnEditProfile(CustomisationProfilesApi.EditProfileApiResponse apiResponse)
        {
            // Success and error events are separate, so a subscriber that only listens to
            // OnEditProfile sees nothing when the edit fails with an exception.
            OnEditProfile?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// The event triggered on an exception during a call to EditProfile.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorEditProfile;

        /// <summary>
        /// Triggers the <see cref="OnErrorEditProfile"/> event.
        /// </summary>
        /// <param name="exception">The thrown exception.</param>
        internal void ExecuteOnErrorEditProfile(Exception exception)
        {
            // The exception is passed through unchanged; a null exception is wrapped as given,
            // since nothing here checks it.
            OnErrorEditProfile?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// The event triggered on a call to GetProfile.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetProfile;

        /// <summary>
        /// Triggers the <see cref="OnGetProfile"/> event.
        /// </summary>
        /// <param name="apiResponse">The API response of type <see cref="CustomisationProfilesApi.GetProfileApiResponse"/>.</param>
        internal void ExecuteOnGetProfile(CustomisationProfilesApi.GetProfileApiResponse apiResponse)
        {
            // The sender is always this events object, not the API client, so handlers shared
            // across operations must use the event args to tell responses apart.
            OnGetProfile?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// The event triggered on an exception during a call to GetProfile.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetProfile;

        /// <summary>
        /// Triggers the <see cref="OnErrorGetProfile"/> event.
        /// </summary>
        /// <param name="exception">The thrown exception.</param>
        internal void ExecuteOnErrorGetProfile(Exception exception)
        {
            // Raising is skipped entirely when there are no subscribers, so no ExceptionEventArgs
            // is allocated in that case.
            OnErrorGetProfile?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// The event triggered on a call to GetProfiles.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetProfiles;

        /// <summary>
        /// Triggers the <see cref="OnGetProfiles"/> event.
        /// </summary>
        /// <param name="apiResponse">The API response of type <see cref="CustomisationProfilesApi.GetProfilesApiResponse"/>.</param>
        internal void ExecuteOnGetProfiles(CustomisationProfilesApi.GetProfilesApiResponse apiResponse)
        {
            // The args expose the list response through its common response type, so handlers must
            // cast back to GetProfilesApiResponse to reach its specific members.
            OnGetProfiles?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// The event triggered on an exception during a call to GetProfiles.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetProfiles;

        /// <summary>
        /// Triggers the <see cref="OnErrorGetProfiles"/> event.
        /// </summary>
        /// <param name="exception">The thrown exception.</param>
        internal void ExecuteOnErrorGetProfiles(Exception exception)
        {
            // Like the other Execute methods, this is internal, so only code in this assembly can
            // raise the event; subscribers outside can only listen.
            OnErrorGetProfiles?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
