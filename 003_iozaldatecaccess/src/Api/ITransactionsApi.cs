/*
 * Describes the client calls for transactions: listing and searching, reading one, editing one or
 * many, deleting one or all, restoring, splitting and triggering categorization. Every operation
 * appears twice, as an Async method and an OrDefaultAsync method with identical parameters and the
 * same nullable response type. Optional inputs are Option values defaulting to default(Option<T>).
 * Every method ends with an optional request id and a CancellationToken, and each operation has
 * its own response interface.
 */
using io.zaldatec.access.Model;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;
/// <summary>
/// Inherits IApi from the common namespace, so an implementation must also meet that shared
/// contract.
/// </summary>
public interface ITransactionsApi : IApi
{
    /// <summary>
    /// Exposes a TransactionsApiEvents object for this API; what it carries is defined by that
    /// type, not here.
    /// </summary>
    TransactionsApiEvents Events { get; }

    /// <summary>
    /// Bulk deletion has no required argument: the date bounds, the account id list and the
    /// safeMode and rememberDeletion flags are all optional, and xHTTPMethodOverride is accepted as
    /// on the other delete and edit calls.
    /// </summary>
    Task<IDeleteAllTransactionsApiResponse?> DeleteAllTransactionsAsync(
        Option<DateOnly> maxDeletionDate = default,
        Option<DateOnly> minImportDate = default,
        Option<List<long>?> accountIds = default,
        Option<bool> safeMode = default,
        Option<bool> rememberDeletion = default,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Same parameter list as DeleteAllTransactionsAsync; since callers may pass these optional
    /// values by position, both signatures must keep the same order when a parameter is added.
    /// </summary>
    Task<IDeleteAllTransactionsApiResponse?> DeleteAllTransactionsOrDefaultAsync(
        Option<DateOnly> maxDeletionDate = default,
        Option<DateOnly> minImportDate = default,
        Option<List<long>?> accountIds = default,
        Option<bool> safeMode = default,
        Option<bool> rememberDeletion = default,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Deletes one transaction by a numeric long id, whereas the users API identifies users by
    /// string.
    /// </summary>
    Task<IDeleteTransactionApiResponse?> DeleteTransactionAsync(
        long id,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Twin of DeleteTransactionAsync with the same parameters and response type.
    /// </summary>
    Task<IDeleteTransactionApiResponse?> DeleteTransactionOrDefaultAsync(
        long id,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Edits several transactions from one UpdateMultipleTransactionsParams body; there is no
    /// separate id argument.
    /// </summary>
    Task<IEditMultipleTransactionsApiResponse?> EditMultipleTransactionsAsync(
        UpdateMultipleTransactionsParams updateMultipleTransactionsParams,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Twin of EditMultipleTransactionsAsync; keep both signatures in step.
    /// </summary>
    Task<IEditMultipleTransactionsApiResponse?> EditMultipleTransactionsOrDefaultAsync(
        UpdateMultipleTransactionsParams updateMultipleTransactionsParams,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Needs both the transaction id and an UpdateTransactionsParams body, id first; both are
    /// required.
    /// </summary>
    Task<IEditTransactionApiResponse?> EditTransactionAsync(
        long id,
        UpdateTransactionsParams updateTransactionsParams,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Twin of EditTransactionAsync with the same required id and body.
    /// </summary>
    Task<IEditTransactionApiResponse?> EditTransactionOrDefaultAsync(
        long id,
        UpdateTransactionsParams updateTransactionsParams,
        Option<string?> xHTTPMethodOverride = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// View is the only required argument. The min/max pairs for bank booking date, Zaldatec
    /// booking date, amount and import date are each an independent Option, so either bound can be
    /// sent alone.
    /// </summary>
    Task<IGetAndSearchAllTransactionsApiResponse?> GetAndSearchAllTransactionsAsync(
        string view,
        Option<List<long>?> ids = default,
        Option<string?> search = default,
        Option<string?> counterpart = default,
        Option<string?> purpose = default,
        Option<string?> currency = default,
        Option<List<long>?> accountIds = default,
        Option<DateOnly> minBankBookingDate = default,
        Option<DateOnly> maxBankBookingDate = default,
        Option<DateOnly> minZaldatecBookingDate = default,
        Option<DateOnly> maxZaldatecBookingDate = default,
        Option<decimal> minAmount = default,
        Option<decimal> maxAmount = default,
        Option<string?> direction = default,
        Option<List<long>?> labelIds = default,
        Option<List<long>?> categoryIds = default,
        Option<bool> includeChildCategories = default,
        Option<bool> isNew = default,
        Option<bool> isPotentialDuplicate = default,
        Option<bool> isAdjustingEntry = default,
        Option<DateOnly> minImportDate = default,
        Option<DateOnly> maxImportDate = default,
        Option<int> page = default,
        Option<int> perPage = default,
        Option<List<string?>?> order = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Twin of the search call; it repeats every filter positionally, so a new filter must go in
    /// the same place in both. The direction and order filters are plain strings, so they are not
    /// checked against an enum at compile time.
    /// </summary>
    Task<IGetAndSearchAllTransactionsApiResponse?> GetAndSearchAllTransactionsOrDefaultAsync(
        string view,
        Option<List<long>?> ids = default,
        Option<string?> search = default,
        Option<string?> counterpart = default,
        Option<string?> purpose = default,
        Option<string?> currency = default,
        Option<List<long>?> accountIds = default,
        Option<DateOnly> minBankBookingDate = default,
        Option<DateOnly> maxBankBookingDate = default,
        Option<DateOnly> minZaldatecBookingDate = default,
        Option<DateOnly> maxZaldatecBookingDate = default,
        Option<decimal> minAmount = default,
        Option<decimal> maxAmount = default,
        Option<string?> direction = default,
        Option<List<long>?> labelIds = default,
        Option<List<long>?> categoryIds = default,
        Option<bool> includeChildCategories = default,
        Option<bool> isNew = default,
        Option<bool> isPotentialDuplicate = default,
        Option<bool> isAdjustingEntry = default,
        Option<DateOnly> minImportDate = default,
        Option<DateOnly> maxImportDate = default,
        Option<int> page = default,
        Option<int> perPage = default,
        Option<List<string?>?> order = default,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Reads one transaction by id; read calls like this take no xHTTPMethodOverride argument.
    /// </summary>
    Task<IGetTransactionApiResponse?> GetTransactionAsync(
        long id,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Twin of GetTransactionAsync.
    /// </summary>
    Task<IGetTransactionApiResponse?> GetTransactionOrDefaultAsync(
        long id,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Restore takes only the id, with no body and no method override.
    /// </summary>
    Task<IRestoreTransactionApiResponse?> RestoreTransactionAsync(
        long id,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Twin of RestoreTransactionAsync.
    /// </summary>
    Task<IRestoreTransactionApiResponse?> RestoreTransactionOrDefaultAsync(
        long id,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Splitting needs the id of the source transaction and a SplitTransactionsParams body, both
    /// required.
    /// </summary>
    Task<ISplitTransactionApiResponse?> SplitTransactionAsync(
        long id,
        SplitTransactionsParams splitTransactionsParams,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Twin of SplitTransactionAsync.
    /// </summary>
    Task<ISplitTransactionApiResponse?> SplitTransactionOrDefaultAsync(
        long id,
        SplitTransactionsParams splitTransactionsParams,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Takes a TriggerCategorizationParams body and no transaction id; the response interface
    /// declares IsOk but offers no typed success body.
    /// </summary>
    Task<ITriggerCategorizationApiResponse?> TriggerCategorizationAsync(
        TriggerCategorizationParams triggerCategorizationParams,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Twin of TriggerCategorizationAsync.
    /// </summary>
    Task<ITriggerCategorizationApiResponse?> TriggerCategorizationOrDefaultAsync(
        TriggerCategorizationParams triggerCategorizationParams,
        Option<string?> xRequestId = default,
        CancellationToken cancellationToken = default
    );
}
