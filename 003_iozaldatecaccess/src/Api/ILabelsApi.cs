using io.zaldatec.access.Model;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public interface ILabelsApi : IApi
{
    /// <summary>
    /// An event to set server configuration.
    /// </summary>
    LabelsApiEvents Events { get; }

    /// <summary>
    /// Creates a new label.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call.</exception>
    Task<ICreateLabelApiResponse> CreateLabelAsync(LabelParams labelParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Creates a new label.
    /// </summary>
    /// <returns>Task of <see cref="ICreateLabelApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<ICreateLabelApiResponse?> CreateLabelOrDefaultAsync(LabelParams labelParams, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes all labels.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IDeleteAllLabelsApiResponse> DeleteAllLabelsAsync(Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes all labels.
    /// </summary>
    /// <returns>Task of <see cref="IDeleteAllLabelsApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IDeleteAllLabelsApiResponse?> DeleteAllLabelsOrDefaultAsync(Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes a label.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IDeleteLabelApiResponse> DeleteLabelAsync(long id, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes a label.
    /// </summary>
    /// <returns>Task of <see cref="IDeleteLabelApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IDeleteLabelApiResponse?> DeleteLabelOrDefaultAsync(long id, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Modifies a label.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IEditLabelApiResponse> EditLabelAsync(long id, LabelParams labelParams, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Modifies a label.
    /// </summary>
    /// <returns>Task of <see cref="IEditLabelApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IEditLabelApiResponse?> EditLabelOrDefaultAsync(long id, LabelParams labelParams, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets all labels, with optional filters or search for one or more special labels.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IGetAndSearchAllLabelsApiResponse> GetAndSearchAllLabelsAsync(Option<List<long>> ids = default, Option<string> search = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets all labels, with optional filters or search for one or more special labels.
    /// </summary>
    /// <returns>Task of <see cref="IGetAndSearchAllLabelsApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IGetAndSearchAllLabelsApiResponse?> GetAndSearchAllLabelsOrDefaultAsync(Option<List<long>> ids = default, Option<string> search = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns the label with the given ID.
    /// </summary>
    /// <exception cref="io.zaldatec.access.Client.ApiException">Thrown when fails to make API call or unhandled exceptions thrown while calling api.</exception>
    Task<IGetLabelApiResponse> GetLabelAsync(long id, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns the label with the given ID.
    /// </summary>
    /// <returns>Task of <see cref="IGetLabelApiResponse"/>? containing null if the api call is cancelled (allowed when <see cref="OperationCanceledException"/> is suppressed).</returns>
    Task<IGetLabelApiResponse?> GetLabelOrDefaultAsync(long id, Option<string> xRequestId = default, global::System.Threading.CancellationToken cancellationToken = default);
}
