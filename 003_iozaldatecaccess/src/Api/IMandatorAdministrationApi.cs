using io.zaldatec.access.Model;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public interface IMandatorAdministrationApi : IApi
{
    /// <summary>
    /// An event to set server configuration.
    /// </summary>
    MandatorAdministrationApiEvents Events { get; }

    /// <summary>
    /// Changes the client ID/secret combination.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call.</exception>
    Task<IChangeClientCredentialsApiResponse> ChangeClientCredentialsAsync(ChangeClientCredentialsParams changeClientCredentialsParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Changes the client ID/secret combination.
    /// </summary>
    /// <returns>Task of <see cref="IChangeClientCredentialsApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IChangeClientCredentialsApiResponse?> ChangeClientCredentialsOrDefaultAsync(ChangeClientCredentialsParams changeClientCredentialsParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Creates new IBAN rule(s).
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call.</exception>
    Task<ICreateIbanRulesApiResponse> CreateIbanRulesAsync(IbanRulesParams ibanRulesParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Creates new IBAN rule(s).
    /// </summary>
    /// <returns>Task of <see cref="ICreateIbanRulesApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<ICreateIbanRulesApiResponse?> CreateIbanRulesOrDefaultAsync(IbanRulesParams ibanRulesParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Creates new keyword rule(s).
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call.</exception>
    Task<ICreateKeywordRulesApiResponse> CreateKeywordRulesAsync(KeywordRulesParams keywordRulesParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Creates new keyword rule(s).
    /// </summary>
    /// <returns>Task of <see cref="ICreateKeywordRulesApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<ICreateKeywordRulesApiResponse?> CreateKeywordRulesOrDefaultAsync(KeywordRulesParams keywordRulesParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes the IBAN rule(s) with the given ID(s).
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IDeleteIbanRulesApiResponse> DeleteIbanRulesAsync(IbanRuleIdentifiersParams ibanRuleIdentifiersParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes the IBAN rule(s) with the given ID(s).
    /// </summary>
    /// <returns>Task of <see cref="IDeleteIbanRulesApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IDeleteIbanRulesApiResponse?> DeleteIbanRulesOrDefaultAsync(IbanRuleIdentifiersParams ibanRuleIdentifiersParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes the keyword rule(s) with the given ID(s).
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IDeleteKeywordRulesApiResponse> DeleteKeywordRulesAsync(KeywordRuleIdentifiersParams keywordRuleIdentifiersParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes the keyword rule(s) with the given ID(s).
    /// </summary>
    /// <returns>Task of <see cref="IDeleteKeywordRulesApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IDeleteKeywordRulesApiResponse?> DeleteKeywordRulesOrDefaultAsync(KeywordRuleIdentifiersParams keywordRuleIdentifiersParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IDeleteUsersApiResponse> DeleteUsersAsync(UserIdentifiersParams userIdentifiersParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <returns>Task of <see cref="IDeleteUsersApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IDeleteUsersApiResponse?> DeleteUsersOrDefaultAsync(UserIdentifiersParams userIdentifiersParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IGetIbanRuleListApiResponse> GetIbanRuleListAsync(Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <returns>Task of <see cref="IGetIbanRuleListApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IGetIbanRuleListApiResponse?> GetIbanRuleListOrDefaultAsync(Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IGetKeywordRuleListApiResponse> GetKeywordRuleListAsync(Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <returns>Task of <see cref="IGetKeywordRuleListApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IGetKeywordRuleListApiResponse?> GetKeywordRuleListOrDefaultAsync(Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IGetUserListApiResponse> GetUserListAsync(Option<DateOnly> minRegistrationDate = default, Option<DateOnly> maxRegistrationDate = default, Option<DateOnly> minDeletionDate = default, Option<DateOnly> maxDeletionDate = default, Option<DateOnly> minLastActiveDate = default, Option<DateOnly> maxLastActiveDate = default, Option<bool> includeMonthlyStats = default, Option<string> monthlyStatsStartDate = default, Option<string> monthlyStatsEndDate = default, Option<int> minBankConnectionCountInMonthlyStats = default, Option<string> userId = default, Option<bool> isDeleted = default, Option<bool> isLocked = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <returns>Task of <see cref="IGetUserListApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IGetUserListApiResponse?> GetUserListOrDefaultAsync(Option<DateOnly> minRegistrationDate = default, Option<DateOnly> maxRegistrationDate = default, Option<DateOnly> minDeletionDate = default, Option<DateOnly> maxDeletionDate = default, Option<DateOnly> minLastActiveDate = default, Option<DateOnly> maxLastActiveDate = default, Option<bool> includeMonthlyStats = default, Option<string> monthlyStatsStartDate = default, Option<string> monthlyStatsEndDate = default, Option<int> minBankConnectionCountInMonthlyStats = default, Option<string> userId = default, Option<bool> isDeleted = default, Option<bool> isLocked = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Switches the API version of the client.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<ISwitchApiVersionApiResponse> SwitchApiVersionAsync(SwitchApiVersionParams switchApiVersionParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Switches the API version of the client.
    /// </summary>
    /// <returns>Task of <see cref="ISwitchApiVersionApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<ISwitchApiVersionApiResponse?> SwitchApiVersionOrDefaultAsync(SwitchApiVersionParams switchApiVersionParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);
}
