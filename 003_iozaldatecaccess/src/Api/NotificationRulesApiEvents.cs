/*
 * Raises a success event and an error event for each notification-rule operation: create, delete
 * all, delete one, get-and-search all, and get one. Each internal Execute method wraps either the
 * API response or the exception in an event-args object and raises the matching event, with this
 * events object as the sender. Because the methods are internal, only code within the assembly can
 * raise the events. The class keeps no state beyond its subscriber lists.
 */
using System;

namespace io.zaldatec.access.Api
{
    public class NotificationRulesApiEvents
    {
        /// <summary>
        /// Each operation has its own pair of events, so a handler subscribed here never fires for
        /// delete or get calls.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnCreateNotificationRule;

        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorCreateNotificationRule;

        internal void ExecuteOnCreateNotificationRule(io.zaldatec.access.Api.NotificationRulesApi.CreateNotificationRuleApiResponse apiResponse)
        {
            // The null-conditional invoke skips evaluating its arguments when nothing is
            // subscribed, so no event-args object is allocated then. It also reads the delegate
            // only once, so an unsubscribe racing the call cannot cause a null dereference.
            OnCreateNotificationRule?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Only reports the exception to subscribers and does not rethrow it; any exception thrown
        /// by a handler passes straight out to the caller of this method.
        /// </summary>
        internal void ExecuteOnErrorCreateNotificationRule(Exception exception)
        {
            OnErrorCreateNotificationRule?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnDeleteAllNotificationRules;

        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorDeleteAllNotificationRules;

        internal void ExecuteOnDeleteAllNotificationRules(io.zaldatec.access.Api.NotificationRulesApi.DeleteAllNotificationRulesApiResponse apiResponse)
        {
            OnDeleteAllNotificationRules?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDeleteAllNotificationRules(Exception exception)
        {
            OnErrorDeleteAllNotificationRules?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnDeleteNotificationRule;

        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorDeleteNotificationRule;

        internal void ExecuteOnDeleteNotificationRule(io.zaldatec.access.Api.NotificationRulesApi.DeleteNotificationRuleApiResponse apiResponse)
        {
            OnDeleteNotificationRule?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDeleteNotificationRule(Exception exception)
        {
            OnErrorDeleteNotificationRule?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Raised once per completed search, so a listing result reaches the handler as a single
        /// response rather than item by item.
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnGetAndSearchAllNotificationRules;

        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorGetAndSearchAllNotificationRules;

        internal void ExecuteOnGetAndSearchAllNotificationRules(io.zaldatec.access.Api.NotificationRulesApi.GetAndSearchAllNotificationRulesApiResponse apiResponse)
        {
            OnGetAndSearchAllNotificationRules?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetAndSearchAllNotificationRules(Exception exception)
        {
            OnErrorGetAndSearchAllNotificationRules?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }

        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnGetNotificationRule;

        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorGetNotificationRule;

        internal void ExecuteOnGetNotificationRule(io.zaldatec.access.Api.NotificationRulesApi.GetNotificationRuleApiResponse apiResponse)
        {
            OnGetNotificationRule?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Follows the same pattern as the other error raisers: with no subscribers, the exception
        /// is simply dropped here.
        /// </summary>
        internal void ExecuteOnErrorGetNotificationRule(Exception exception)
        {
            OnErrorGetNotificationRule?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }
    }
}
