using io.zaldatec.access.Model;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public interface IMocksAndTestsApi : IApi
{
    /// <summary>
    /// An event to set server configuration.
    /// </summary>
    MocksAndTestsApiEvents Events { get; }

    /// <summary>
    /// Returns analysis results for the given transaction descriptions, about whether the transactions would be categorized as remote transfers, as local transfers, or as regular transactions by zaldaTec&#39;s transaction categorization algorithm.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call.</exception>
    Task<ICheckCategorizationApiResponse> CheckCategorizationAsync(CheckCategorizationData checkCategorizationData, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns analysis results for the given transaction descriptions, about whether the transactions would be categorized as remote transfers, as local transfers, or as regular transactions by zaldaTec&#39;s transaction categorization algorithm.
    /// </summary>
    /// <returns>Task of <see cref="ICheckCategorizationApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<ICheckCategorizationApiResponse?> CheckCategorizationOrDefaultAsync(CheckCategorizationData checkCategorizationData, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Mock batch update.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call.</exception>
    Task<IMockBatchUpdateApiResponse> MockBatchUpdateAsync(MockBatchUpdateParams mockBatchUpdateParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Mock batch update.
    /// </summary>
    /// <returns>Task of <see cref="IMockBatchUpdateApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IMockBatchUpdateApiResponse?> MockBatchUpdateOrDefaultAsync(MockBatchUpdateParams mockBatchUpdateParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);
}
