using io.zaldatec.access.Model;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public interface INotificationRulesApi : IApi
{
    /// <summary>
    /// An event to set server configuration.
    /// </summary>
    NotificationRulesApiEvents Events { get; }

    /// <summary>
    /// Creates a notification rule.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call.</exception>
    Task<ICreateNotificationRuleApiResponse> CreateNotificationRuleAsync(NotificationRuleParams notificationRuleParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Creates a notification rule.
    /// </summary>
    /// <returns>Task of <see cref="ICreateNotificationRuleApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<ICreateNotificationRuleApiResponse?> CreateNotificationRuleOrDefaultAsync(NotificationRuleParams notificationRuleParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes all newly created notification rules.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IDeleteAllNotificationRulesApiResponse> DeleteAllNotificationRulesAsync(Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes all newly created notification rules.
    /// </summary>
    /// <returns>Task of <see cref="IDeleteAllNotificationRulesApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IDeleteAllNotificationRulesApiResponse?> DeleteAllNotificationRulesOrDefaultAsync(Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes a newly created notification rule.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IDeleteNotificationRuleApiResponse> DeleteNotificationRuleAsync(long id, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes a newly created notification rule.
    /// </summary>
    /// <returns>Task of <see cref="IDeleteNotificationRuleApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IDeleteNotificationRuleApiResponse?> DeleteNotificationRuleOrDefaultAsync(long id, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets all (newly created) notification rules.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IGetAndSearchAllNotificationRulesApiResponse> GetAndSearchAllNotificationRulesAsync(Option<List<long>> ids = default, Option<string> triggerEvent = default, Option<bool> includeDetails = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets all (newly created) notification rules.
    /// </summary>
    /// <returns>Task of <see cref="IGetAndSearchAllNotificationRulesApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IGetAndSearchAllNotificationRulesApiResponse?> GetAndSearchAllNotificationRulesOrDefaultAsync(Option<List<long>> ids = default, Option<string> triggerEvent = default, Option<bool> includeDetails = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns a single notification rule.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IGetNotificationRuleApiResponse> GetNotificationRuleAsync(long id, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns a single notification rule.
    /// </summary>
    /// <returns>Task of <see cref="IGetNotificationRuleApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IGetNotificationRuleApiResponse?> GetNotificationRuleOrDefaultAsync(long id, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);
}
